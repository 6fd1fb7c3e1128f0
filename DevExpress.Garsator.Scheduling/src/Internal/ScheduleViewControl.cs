/*
 * Lays out appointments for a schedule view and hosts the control that shows them. The static
 * calculator turns the appointments of each date interval into view models. The list variant only
 * wraps them. The scheduler variants find each appointment's first and last cell in a cell list
 * and derive fractional Row and RowSpan values. They then pass each model to
 * AppointmentIndexPositionsCalculator for a column, finalizing the previous group first whenever
 * that calculator reports it can be closed. Each cell search resumes at the previous appointment's
 * first cell, so placement assumes appointments arrive in start order. The control registers its
 * dependency properties and recomputes CellHeight and CellWidth whenever its scroll panel
 * presenter is resized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.Native;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.Garsator.Scheduling.Internal {
    internal static class AppointmentViewModelsCalculator {
        /// <summary>
        /// Wraps each appointment returned for each interval in a view model built with that
        /// interval, in interval order and then appointment order; nothing is filtered here, so an
        /// appointment returned for two intervals yields two view models.
        /// </summary>
        public static IEnumerable<AppointmentViewModel> CreateListViewModels(Func<DateTimeRange, AppointmentItem, AppointmentViewModel> createViewModel,
            Func<DateTimeRange, IEnumerable<AppointmentItem>> getAppointments, IEnumerable<DateTimeRange> intervals) {
            ObservableCollection<AppointmentViewModel> viewModels = new ObservableCollection<AppointmentViewModel>();
            foreach (DateTimeRange interval in intervals)
                foreach (AppointmentItem appointment in getAppointments(interval))
                    viewModels.Add(createViewModel(interval, appointment));
            return viewModels;
        }
        /// <summary>
        /// Builds laid-out view models for one resource with no column limit, since int.MaxValue is
        /// passed as maxIndex. Every model is created with visibleInterval rather than the loop
        /// interval.
        /// </summary>
        public static IEnumerable<AppointmentViewModel> CreateSchedulerViewModels(Func<DateTimeRange, ResourceItem, AppointmentItem, AppointmentViewModel> createViewModel,
            Func<DateTimeRange, ResourceItem, IEnumerable<AppointmentItem>> getAppointments, IEnumerable<DateTimeRange> intervals,
            DateTimeRange visibleInterval, ResourceItem visibleResource, IList cells,
            SnapToCellsMode snapToCells, double appointmentMinHeight, double cellHeight, bool stretch) {
            // Per-column occupancy of the group currently being built, filled by
            // AppointmentIndexPositionsCalculator and cleared whenever a group is closed.
            Dictionary<int, IList<DateTimeRange>> busyIntervals = new Dictionary<int, IList<DateTimeRange>>();
            ObservableCollection<AppointmentViewModel> viewModels = new ObservableCollection<AppointmentViewModel>();
            // Latest SelectableInterval end seen so far, passed as groupEnd when deciding whether
            // the next appointment closes the current group.
            DateTime lastGroup = DateTime.MinValue;
            // Index in viewModels of the first model of the group still open.
            int oldFirstIndexGroup = 0;
            // The next cell search starts at the previous appointment's first cell instead of cell
            // zero.
            int minFirstCellIndex = 0;
            // End of the previous interval; MinValue means nothing is skipped while the first
            // interval is processed.
            DateTime prevEnd = DateTime.MinValue;
            foreach (DateTimeRange interval in intervals) {
                foreach (AppointmentItem appointment in getAppointments(interval, visibleResource)) {
                    // An appointment that starts before the previous interval ended was already
                    // handled for an earlier interval, so it is skipped; e.g. if an appointment
                    // from Mon 23:00 to Tue 01:00 is returned for both the Monday and Tuesday
                    // intervals, it is placed only once.
                    if (appointment.Start < prevEnd)
                        continue;
                    AppointmentViewModel viewModel = createViewModel(visibleInterval, visibleResource, appointment);
                    // Sets FirstCellIndex, LastCellIndex, Row, RowSpan and SelectableInterval,
                    // which the following steps read.
                    CalculateLayoutProperties(viewModel, cells, snapToCells, appointmentMinHeight, cellHeight, minFirstCellIndex);
                    minFirstCellIndex = viewModel.FirstCellIndex;
                    // May first finalize the previous group; the returned value is the start index
                    // of the group this model belongs to.
                    oldFirstIndexGroup = CalculatePositionIndexes(viewModels, viewModel, busyIntervals, stretch, lastGroup, int.MaxValue, oldFirstIndexGroup);
                    lastGroup = DateTimeHelper.Max(viewModel.SelectableInterval.End, lastGroup);
                    viewModels.Add(viewModel);
                }
                prevEnd = interval.End;
            }
            // The last group is never closed inside the loop, so its final indexes are computed
            // here.
            AppointmentIndexPositionsCalculator.CalculateLastIndex(viewModels, oldFirstIndexGroup, busyIntervals, stretch);
            return viewModels;
        }
        /// <summary>
        /// Same layout as the overload above, but with a column limit. Every placed appointment
        /// writes the highest column it reached into maxIndexPositionByCells for each cell it
        /// covers, and models whose column exceeds maxIndex are not returned. The array needs an
        /// element for every cell index an appointment can reach.
        /// </summary>
        public static IEnumerable<AppointmentViewModel> CreateSchedulerViewModels(Func<DateTimeRange, ResourceItem, AppointmentItem, AppointmentViewModel> createViewModel,
            Func<DateTimeRange, ResourceItem, IEnumerable<AppointmentItem>> getAppointments, IEnumerable<DateTimeRange> intervals,
            DateTimeRange visibleInterval, ResourceItem visibleResource, IList cells,
            SnapToCellsMode snapToCells, double appointmentMinHeight, double cellHeight, bool stretch, int maxIndex, double[] maxIndexPositionByCells) {
            Dictionary<int, IList<DateTimeRange>> busyIntervals = new Dictionary<int, IList<DateTimeRange>>();
            ObservableCollection<AppointmentViewModel> viewModels = new ObservableCollection<AppointmentViewModel>();
            DateTime lastGroup = DateTime.MinValue;
            int oldFirstIndexGroup = 0;
            int minFirstCellIndex = 0;
            DateTime prevEnd = DateTime.MinValue;
            foreach (DateTimeRange interval in intervals) {
                foreach (AppointmentItem appointment in getAppointments(interval, visibleResource)) {
                    if (appointment.Start < prevEnd)
                        continue;
                    AppointmentViewModel viewModel = createViewModel(visibleInterval, visibleResource, appointment);
                    CalculateLayoutProperties(viewModel, cells, snapToCells, appointmentMinHeight, cellHeight, minFirstCellIndex);
                    minFirstCellIndex = viewModel.FirstCellIndex;
                    oldFirstIndexGroup = CalculatePositionIndexes(viewModels, viewModel, busyIntervals, stretch, lastGroup, maxIndex, oldFirstIndexGroup);
                    // Runs before the limit check, so cells under an appointment that is not
                    // returned still record its column; e.g. Column 3 with maxIndex 2 leaves 3 in
                    // those cells.
                    for (int i = viewModel.FirstCellIndex; i <= viewModel.LastCellIndex; i++)
                        maxIndexPositionByCells[i] = Math.Max(maxIndexPositionByCells[i], viewModel.Column);
                    // An over-limit model is not added and lastGroup does not advance, although
                    // minFirstCellIndex and the group start were already updated for it. Without
                    // Always snapping the remaining appointments of this interval are still
                    // processed; with Always the rest of this interval is skipped and the next
                    // interval continues.
                    if (viewModel.Column > maxIndex) {
                        if (snapToCells != SnapToCellsMode.Always)
                            continue;
                        else
                            break;
                    }
                    lastGroup = DateTimeHelper.Max(viewModel.SelectableInterval.End, lastGroup);
                    viewModels.Add(viewModel);
                }
                prevEnd = interval.End;
            }
            AppointmentIndexPositionsCalculator.CalculateLastIndex(viewModels, oldFirstIndexGroup, busyIntervals, stretch);
            return viewModels;
        }
        /// <summary>
        /// Finds the first and last covered cells, then the offsets inside them in cell units. Row
        /// is firstIndex plus startOffset, and RowSpan is lastIndex plus endOffset minus Row; e.g.
        /// firstIndex 2, startOffset 0.5, lastIndex 3, endOffset 0.25 give Row 2.5 and RowSpan
        /// 0.75.
        /// </summary>
        internal static void CalculateLayoutProperties(AppointmentViewModel viewModel, IList cells, SnapToCellsMode snapToCells, double appointmentMinHeight, double cellHeight, int minFirstCellIndex) {
            AppointmentItem appointment = viewModel.Appointment;
            DateTimeRange appointmentInterval = appointment.Interval;
            DateTime appointmentStart = appointmentInterval.Start;
            DateTime appointmentEnd = appointmentInterval.End;
            DateTimeRange first;
            DateTimeRange last;
            int count = cells.Count;
            // The last-cell search starts from the first cell found here and falls back to its
            // interval, so the order of the two calls matters.
            int firstIndex = CreateFirstCellIndex(appointmentStart, cells, minFirstCellIndex, count, out first);
            int lastIndex = CreateLastCellIndex(appointmentEnd, cells, firstIndex, count, first, out last);
            double start;
            double end;
            DateTimeRange viewInfoInterval = CalculateViewInfoInterval(appointmentInterval, firstIndex, lastIndex, first, last, snapToCells, appointmentMinHeight, cellHeight, out start, out end);
            viewModel.InitSelectableInterval(viewInfoInterval);
            viewModel.FirstCellIndex = firstIndex;
            viewModel.LastCellIndex = lastIndex;
            double realFirst = firstIndex + start;
            viewModel.Row = realFirst;
            viewModel.RowSpan = lastIndex + end - realFirst;
        }
        static int CalculatePositionIndexes(IList<AppointmentViewModel> viewModels, AppointmentViewModel viewModel, Dictionary<int, IList<DateTimeRange>> busyIntervals, bool stretch, DateTime groupEnd, int maxIndex, int oldFirstIndexGroup) {
            // When no group is closed, the current group's start index is returned unchanged.
            int lastGoupIndex = oldFirstIndexGroup;
            if (AppointmentIndexPositionsCalculator.CanCalculateLastIndex(viewModels, viewModel, groupEnd)) {
                AppointmentIndexPositionsCalculator.CalculateLastIndex(viewModels, oldFirstIndexGroup, busyIntervals, stretch);
                busyIntervals.Clear();
                // The current model has not been added yet, so viewModels.Count is the index it
                // will take, and the new group starts with it.
                lastGoupIndex = viewModels.Count;
            }
            // The column is chosen against busyIntervals, which at this point holds only the
            // current group.
            AppointmentIndexPositionsCalculator.CalculateFirstIndex(viewModel, maxIndex, busyIntervals);
            return lastGoupIndex;
        }
        /// <summary>
        /// Linear scan from firstIndex for the first cell whose end is after appointmentStart. With
        /// cells 8–9, 9–10 and 10–11, a start of 9:30 gives 1, and so does 9:00, because the 8–9
        /// cell ends at 9:00 rather than after it. If no cell qualifies, the last cell is returned;
        /// if firstIndex is not below count, firstIndex comes back with an Empty interval.
        /// </summary>
        static int CreateFirstCellIndex(DateTime appointmentStart, IList cells, int firstIndex, int count, out DateTimeRange firstCellInterval) {
            int result = firstIndex;
            firstCellInterval = DateTimeRange.Empty;
            for (int i = result; i < count; i++) {
                result = i;
                firstCellInterval = ((CellViewModel)cells[result]).Interval;
                if (appointmentStart < firstCellInterval.End)
                    break;
            }
            return result;
        }
        /// <summary>
        /// Extends past firstIndex while the next cell starts before appointmentEnd. With the cells
        /// above, an appointment from 9:30 to 10:15 gives 2, while an end of exactly 10:00 stays at
        /// 1 because the 10–11 cell starts at that end. With no further cell, the first cell is
        /// also the last.
        /// </summary>
        static int CreateLastCellIndex(DateTime appointmentEnd, IList cells, int firstIndex, int count, DateTimeRange firstCellInterval, out DateTimeRange lastCellInterval) {
            int result = firstIndex;
            lastCellInterval = firstCellInterval;
            for (int i = result + 1; i < count; i++) {
                DateTimeRange cellInterval = ((CellViewModel)cells[i]).Interval;
                if (appointmentEnd <= cellInterval.Start)
                    break;
                lastCellInterval = cellInterval;
                result = i;
            }
            return result;
        }
        /// <summary>
        /// Returns the span the appointment occupies on screen, with start and end offsets as
        /// fractions of the first and last cells; the defaults 0 and 1 mean whole cells.
        /// </summary>
        static DateTimeRange CalculateViewInfoInterval(DateTimeRange appointmentInterval, int firstCellIndex, int lastCellIndex, DateTimeRange firstCellInterval, DateTimeRange lastCellInterval,
            SnapToCellsMode snapToCells, double appointmentMinHeight, double cellHeight, out double startOffset, out double endOffset) {
            startOffset = 0;
            endOffset = 1;
            DateTimeRange cellsInterval = new DateTimeRange(firstCellInterval.Start, lastCellInterval.End);
            // A snapped appointment covers its cells entirely, so the offsets stay 0 and 1 and the
            // interval is the full range of the cells.
            if (ShouldSnapToCells(firstCellIndex, lastCellIndex, snapToCells))
                return cellsInterval;
            // Clips the appointment to the covered cells so the offsets are measured only over the
            // visible part.
            DateTimeRange relative = appointmentInterval.Intersect(cellsInterval, true);
            startOffset = CalculateOffset(relative.Start, firstCellInterval);
            endOffset = CalculateOffset(relative.End, lastCellInterval);
            DateTime start = relative.Start;
            DateTime end = relative.End;
            // The minimum height applies only when both sizes are positive; otherwise the clipped
            // interval is returned as is.
            if (cellHeight > 0 && appointmentMinHeight > 0) {
                // Minimum height in cell units, capped at one cell; e.g. cellHeight 40 and
                // appointmentMinHeight 20 give 0.5.
                double minOffset = Math.Min(1, appointmentMinHeight / cellHeight);
                double visibleHeight = lastCellIndex - firstCellIndex + endOffset - startOffset;
                // A too-short appointment is lengthened at the end first, and any part that would
                // pass the last cell's end moves the start up instead. E.g. one cell with offsets
                // 0.8 and 0.9: visible 0.1, endOffset becomes 1.3, startOffset becomes 0.5, and
                // endOffset is capped to 1, giving height 0.5.
                if (visibleHeight < minOffset) {
                    endOffset = endOffset + minOffset - visibleHeight;
                    if (endOffset > 1) {
                        startOffset -= endOffset - 1;
                        // The start time is recomputed only when its offset moved; otherwise it
                        // keeps the clipped appointment start.
                        start = CalculateDateTimeFromOffset(startOffset, firstCellInterval);
                    }
                    endOffset = Math.Min(1, endOffset);
                    end = CalculateDateTimeFromOffset(endOffset, lastCellInterval);
                }
            }
            return new DateTimeRange(start, end);
        }
        /// <summary>
        /// Inverse of CalculateOffset; e.g. offset 0.25 of a 60-minute cell gives the cell start
        /// plus 15 minutes, with the tick product truncated toward zero.
        /// </summary>
        static DateTime CalculateDateTimeFromOffset(double offset, DateTimeRange interval) {
            DateTime intervalStart = interval.Start;
            if (offset == 0)
                return intervalStart;
            long duration = interval.Duration.Ticks;
            return intervalStart.AddTicks((long)(duration * offset));
        }
        /// <summary>
        /// Fraction of the interval that lies before start; e.g. 9:30 in a 9–10 cell gives 0.5. A
        /// zero-length interval returns 0 instead of dividing by zero, and negative results are
        /// raised to 0, while results above 1 are left as they are.
        /// </summary>
        static double CalculateOffset(DateTime start, DateTimeRange interval) {
            long duration = interval.Duration.Ticks;
            if (duration == 0)
                return 0;
            double res = (double)(start.Ticks - interval.Start.Ticks) / duration;
            return Math.Max(0, res);
        }
        /// <summary>
        /// UpToTwoCells snaps only spans of one or two cells (an index difference of 0 or 1); three
        /// or more cells keep exact offsets.
        /// </summary>
        static bool ShouldSnapToCells(int firstCellIndex, int lastCellIndex, SnapToCellsMode snapToCells) {
            return snapToCells == SnapToCellsMode.Always || (snapToCells == SnapToCellsMode.UpToTwoCells && (lastCellIndex - firstCellIndex) < 2);
        }
    }
}

namespace DevExpress.Garsator.Scheduling.Internal {
    /// <summary>
    /// Tells WPF design tools which control types the styles set on CellStyle and AppointmentStyle
    /// target.
    /// </summary>
    [StyleTypedProperty(Property = "CellStyle", StyleTargetType = typeof(TimelineCellControl))]    
    [StyleTypedProperty(Property = "AppointmentStyle", StyleTargetType = typeof(TimelineAppointmentControl))]
    public class ScheduleViewControl : SchedulerViewControlBase {
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty VisualDataProperty;
        public static readonly DependencyProperty BorderTemplateProperty;
        public static readonly DependencyProperty GroupSeparatorTemplateProperty;
        public static readonly DependencyProperty ResourceHeaderSeparatorTemplateProperty;
        public static readonly DependencyProperty AppointmentsContainerStyleProperty;
        public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
        public static readonly DependencyProperty DateHeadersCornerTemplateProperty;
        public static readonly DependencyProperty ResourceHeadersCornerTemplateProperty;
        public static readonly DependencyProperty ResourceHeadersBottomCornerTemplateProperty;
        public static readonly DependencyProperty DateHeadersProperty;
        public static readonly DependencyProperty ResourceHeadersProperty;
        public static readonly DependencyProperty CellContainersProperty;
        public static readonly DependencyProperty AppointmentsViewportProperty;
        /// <summary>
        /// These keys make AppointmentsViewport, CellHeight and CellWidth read-only outside the
        /// class; only the private setters that hold the keys can change them.
        /// </summary>
        static readonly DependencyPropertyKey AppointmentsViewportPropertyKey;
        public static readonly DependencyProperty CellHeightProperty;
        static readonly DependencyPropertyKey CellHeightPropertyKey;
        public static readonly DependencyProperty CellWidthProperty;
        static readonly DependencyPropertyKey CellWidthPropertyKey;

        public TimelineView View {
            get { return (TimelineView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        public TimelineViewVisualDataBase VisualData {
            get { return (TimelineViewVisualDataBase)GetValue(VisualDataProperty); }
            set { SetValue(VisualDataProperty, value); }
        }
        public DataTemplate BorderTemplate {
            get { return (DataTemplate)GetValue(BorderTemplateProperty); }
            set { SetValue(BorderTemplateProperty, value); }
        }
        public DataTemplate GroupSeparatorTemplate {
            get { return (DataTemplate)GetValue(GroupSeparatorTemplateProperty); }
            set { SetValue(GroupSeparatorTemplateProperty, value); }
        }
        public DataTemplate ResourceHeaderSeparatorTemplate {
            get { return (DataTemplate)GetValue(ResourceHeaderSeparatorTemplateProperty); }
            set { SetValue(ResourceHeaderSeparatorTemplateProperty, value); }
        }
        public Style AppointmentsContainerStyle {
            get { return (Style)GetValue(AppointmentsContainerStyleProperty); }
            set { SetValue(AppointmentsContainerStyleProperty, value); }
        }
        public Style DragAppointmentsContainerStyle {
            get { return (Style)GetValue(DragAppointmentsContainerStyleProperty); }
            set { SetValue(DragAppointmentsContainerStyleProperty, value); }
        }
        public DataTemplate DateHeadersCornerTemplate {
            get { return (DataTemplate)GetValue(DateHeadersCornerTemplateProperty); }
            set { SetValue(DateHeadersCornerTemplateProperty, value); }
        }
        public DataTemplate ResourceHeadersCornerTemplate {
            get { return (DataTemplate)GetValue(ResourceHeadersCornerTemplateProperty); }
            set { SetValue(ResourceHeadersCornerTemplateProperty, value); }
        }
        public DataTemplate ResourceHeadersBottomCornerTemplate {
            get { return (DataTemplate)GetValue(ResourceHeadersBottomCornerTemplateProperty); }
            set { SetValue(ResourceHeadersBottomCornerTemplateProperty, value); }
        }
        public IEnumerable<TimelineDateHeaderViewModel> DateHeaders {
            get { return (IEnumerable<TimelineDateHeaderViewModel>)GetValue(DateHeadersProperty); }
            set { SetValue(DateHeadersProperty, value); }
        }
        public IEnumerable<ResourceHeaderViewModel> ResourceHeaders {
            get { return (IEnumerable<ResourceHeaderViewModel>)GetValue(ResourceHeadersProperty); }
            set { SetValue(ResourceHeadersProperty, value); }
        }
        public IEnumerable<ScheduleCellContainerViewModel> CellContainers {
            get { return (IEnumerable<ScheduleCellContainerViewModel>)GetValue(CellContainersProperty); }
            set { SetValue(CellContainersProperty, value); }
        }
        public int AppointmentsViewport {
            get { return (int)GetValue(AppointmentsViewportProperty); }
            private set { SetValue(AppointmentsViewportPropertyKey, value); }
        }
        /// <summary>
        /// NaN until a view, scheduler, visual data and a nonzero scroll area are all available;
        /// recomputed when the scroll panel presenter is resized.
        /// </summary>
        public double CellHeight {
            get { return (double)GetValue(CellHeightProperty); }
            private set { SetValue(CellHeightPropertyKey, value); }
        }
        public double CellWidth {
            get { return (double)GetValue(CellWidthProperty); }
            private set { SetValue(CellWidthPropertyKey, value); }
        }

        /// <summary>
        /// Templates, styles and collections default to null, AppointmentsViewport to 0, and
        /// CellHeight and CellWidth to NaN, the same value the update methods use for a size that
        /// cannot be computed.
        /// </summary>
        static ScheduleViewControl() {
            DependencyPropertyRegistrator<ScheduleViewControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.View, out ViewProperty, null)
                .Register(x => x.VisualData, out VisualDataProperty, null)
                .Register(x => x.BorderTemplate, out BorderTemplateProperty, null)
                .Register(x => x.GroupSeparatorTemplate, out GroupSeparatorTemplateProperty, null)
                .Register(x => x.ResourceHeaderSeparatorTemplate, out ResourceHeaderSeparatorTemplateProperty, null)
                .Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, null)
                .Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, null)
                .Register(x => x.DateHeaders, out DateHeadersProperty, null)
                .Register(x => x.ResourceHeaders, out ResourceHeadersProperty, null)
                .Register(x => x.CellContainers, out CellContainersProperty, null)
                .Register(x => x.DateHeadersCornerTemplate, out DateHeadersCornerTemplateProperty, null)
                .Register(x => x.ResourceHeadersCornerTemplate, out ResourceHeadersCornerTemplateProperty, null)
                .Register(x => x.ResourceHeadersBottomCornerTemplate, out ResourceHeadersBottomCornerTemplateProperty, null)
                .RegisterReadOnly(x => x.AppointmentsViewport, out AppointmentsViewportPropertyKey, out AppointmentsViewportProperty, 0)
                .RegisterReadOnly(x => x.CellHeight, out CellHeightPropertyKey, out CellHeightProperty, double.NaN)
                .RegisterReadOnly(x => x.CellWidth, out CellWidthPropertyKey, out CellWidthProperty, double.NaN);
        }

        /// <summary>
        /// Falls back to 0 before the presenter exists; the update methods treat 0 as not
        /// measurable.
        /// </summary>
        protected double ScrollAreaHeight {
            get {
                if (ScrollPanelPresenter != null)
                    return ScrollPanelPresenter.ActualHeight;
                return 0;
            }
        }
        protected double ScrollAreaWidth {
            get {
                if (ScrollPanelPresenter != null)
                    return ScrollPanelPresenter.ActualWidth;
                return 0;
            }
        }

        public ScheduleViewControl() : base(ViewProperty, VisualDataProperty) { }

        /// <summary>
        /// ScrollChanged also bubbles up from nested scroll viewers, so only events raised by this
        /// control's own ScrollViewer while it is visible update VerticalScrollOffset.
        /// </summary>
        protected override void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e) {
            if (!IsVisible || ScrollViewer != e.OriginalSource)
                return;
            VerticalScrollOffset = e.VerticalOffset;
        }
        /// <summary>
        /// Both cell sizes are derived from the presenter size, so both are recomputed on every
        /// resize.
        /// </summary>
        protected override void OnScrollPanelPresenterSizeChanged(object sender, SizeChangedEventArgs e) {
            UpdateCellHeight();
            UpdateCellWidth();
        }
        protected void UpdateCellHeight() {
            // NaN marks a height that cannot be computed yet: no view, no scheduler, no visual
            // data, or a zero-height scroll area.
            if (View == null || View.Scheduler == null || VisualData == null || ScrollAreaHeight == 0) {
                CellHeight = double.NaN;
                return;
            }
            CellHeight = CalculateCellHeight();
        }
        protected void UpdateCellWidth() {
            if (View == null || View.Scheduler == null || VisualData == null || ScrollAreaWidth == 0) {
                CellWidth = double.NaN;
                return;
            }
            CellWidth = CalculateCellWidth();
        }
        /// <summary>
        /// Without grouping a cell fills the whole scroll area height. With grouping, the height
        /// left after the separators between ResourcesPerPage resources is shared equally; e.g.
        /// height 600, 3 resources and separator 6 give (600 − 2·6) / 3 = 196.
        /// </summary>
        double CalculateCellHeight() {
            if (View.Scheduler.ActualGroupType == SchedulerGroupType.None)
                return ScrollAreaHeight;
            double result = ScrollAreaHeight;
            result -= (View.ResourcesPerPage - 1) * View.GroupSeparatorSize;
            return result / View.ResourcesPerPage;
        }
        /// <summary>
        /// Width is not divided by resources or separators; a cell spans the whole scroll area
        /// width.
        /// </summary>
        double CalculateCellWidth() {
            return ScrollAreaWidth;
        }
    }
}
