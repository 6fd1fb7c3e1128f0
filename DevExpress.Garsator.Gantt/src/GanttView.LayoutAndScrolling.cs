/*
 * Lays out a Gantt view as a tree-list region, a splitter and a chart region side by side, and
 * sends scrolling, paging and mouse-wheel input either to the chart or to the inherited grid
 * behavior. The width overrides feed the base layout pass, which stores ActualTreeListWidth,
 * ChartWidth and ActualSplitterWidth. UpdateLayoutProperties then queues an action that sizes the
 * chart scroll bar, header and row panels from those values. Chart scroll-bar commands and events
 * go to NavigationController. Input goes to the chart when the last mouse position falls within
 * the rightmost ChartWidth of the content area, and the edit state can block navigation
 * altogether.
 */
using DevExpress.Data;
using DevExpress.Data.TreeList;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Gantt.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Grid.Native;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Garsator.Gantt {
    public partial class GanttView : TreeListView {
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public MarkedTimeIntervalCollection MarkedTimeIntervals { get; } = new MarkedTimeIntervalCollection();
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public StripLineIntervalCollection StripLineIntervals { get; } = new StripLineIntervalCollection();
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public GanttCursors Cursors { get; } = new GanttCursors();
        readonly List<Tuple<GanttColumn, object>> customRollbackData = new List<Tuple<GanttColumn, object>>();
        readonly Locker rollbackLocker = new Locker();
        /// <summary>
        /// Wraps the static WPF Mouse API in delegates: capture, release, cursor override, position
        /// lookup and capture check.
        /// </summary>
        internal MouseService MouseService { get; } = new MouseService(
            (x, y) => Mouse.Capture(x, y),
            () => Mouse.Capture(null),
            x => {
                // Writes OverrideCursor only when a different cursor object is passed, so repeated
                // calls with the same cursor leave the property untouched.
                if (!ReferenceEquals(Mouse.OverrideCursor, x))
                    Mouse.OverrideCursor = x;
            },
            Mouse.GetPosition,
            x => x.IsMouseCaptured);

        /// <summary>
        /// True when any bit of the requested mask is held; asking for Control while Control+Shift
        /// are down returns true.
        /// </summary>
        internal KeyboardService KeyboardService { get; } = new KeyboardService(
            x => (Keyboard.Modifiers& x) != ModifierKeys.None);

        /// <summary>
        /// While held, ChartScrollBar_ValueChanged does not copy the scroll bar value into
        /// ChartOffset.
        /// </summary>
        Locker ScrollBarLocker = new Locker();

        /// <summary>
        /// Initial mapping holds an empty read-only row list, so it can be read before the first
        /// layout pass.
        /// </summary>
        internal LogicalToDisplay Viewport = new LogicalToDisplay(new ReadOnlyCollection<GanttViewportRow>(EmptyArray<GanttViewportRow>.Instance), 0, TimeSpan.Zero, null);

        internal readonly ObservableHashSet<GanttConnectorData> VisibleConnectors = new ObservableHashSet<GanttConnectorData>();

        internal readonly Dictionary<object, GanttNode> NodeByKey = new Dictionary<object, GanttNode>();
        internal readonly Dictionary<object, GanttResourceData> ResourceDataByKey = new Dictionary<object, GanttResourceData>();

        internal readonly List<Color> ResourceColorsRest = new List<Color>();
        internal readonly Dictionary<object, Color> UsedResourceColors = new Dictionary<object, Color>();

        internal double DaytimeBaseFactor = 1.0;

        internal HashSet<GanttConnectorData> InvalidatedInvalidConnectors = new HashSet<GanttConnectorData>();
        internal HashSet<GanttConnectorData> InvalidConnectors = new HashSet<GanttConnectorData>();

        /// <summary>
        /// InitializeMappings runs before the link processors are built, and NavigationController
        /// is created and initialized before any collection is assigned.
        /// </summary>
        public GanttView() : base() {
            InitializeMappings();
            this.NodeIncomingConnectorsProcessor = ItemLinksProcessor.NodeConnectorsProcessor(this, ConnectorPointType.End);
            this.NodeOutgoingConnectorsProcessor = ItemLinksProcessor.NodeConnectorsProcessor(this, ConnectorPointType.Begin);
            this.NodeResourceLinksProcessor = ItemLinksProcessor.NodeResourceLinksProcessor(this);
            this.ResourceDataResourceLinksProcessor = ItemLinksProcessor.ResourceDataResourceLinksProcessor(this);
            // Built from a factory for a fresh, empty DeleteAndSchedule payload, the call that
            // consumes it, and the tasks controller's update-lock check.
            deleteAndScheduleAction = new PostponedAction<DeleteAndScheduleActionData>(
                    () => new DeleteAndScheduleActionData(ScheduleActionData.Lists(), new HashSet<GanttNode>()),
                    x => this.DeleteAndSchedule(x, true),
                    () => this.TasksController().IsUpdateLocked);
            updateCriticalPathAction = new DispatcherAction(() => UpdateCriticalPath(), () => this.Dispatcher);
            TimescaleController = new TimescaleController(this);
            this.NavigationController = new NavigationController(this);
            this.NavigationController.Initialize();
            this.ganttConnectorRouter = new Lazy<GanttConnectorRouter>(CreateRouter);
            this.SetValue(WorkdayRulesPropertyKey, new WorkdayRuleCollection());
            this.SetValue(WorkingTimeRulesPropertyKey, new WorkingTimeRuleCollection());
            this.SetValue(StripLinesPropertyKey, CreateStripLinesCollection());
            ganttConnectorRouter = new Lazy<GanttConnectorRouter>(CreateRouter);
            editState = new NoEditState(this);
        }

        /// <summary>
        /// Timescales are rebuilt only after base initialization has finished, then refreshed, in
        /// that order.
        /// </summary>
        public override void EndInit() {
            base.EndInit();
            TimescaleController.UpdateTimescales();
            TimescaleController.RefreshTimescales();
        }

        /// <summary>
        /// The cast throws if the owning data control is not a GanttControl.
        /// </summary>
        internal GanttControl Gantt => (GanttControl)base.DataControl;

        internal new GanttViewBehavior ViewBehavior => (GanttViewBehavior)base.ViewBehavior;

        internal NavigationController NavigationController { get; }

        internal GanttConnectorRouter GanttConnectorRouter => ganttConnectorRouter.Value;

        protected override DataViewBehavior CreateViewBehavior() {
            return new GanttViewBehavior(this);
        }

        internal void UpdateChartExtent(double extent) {
            ChartExtent = extent;
        }
        internal void UpdateChartOffset(double offset) {
            ChartOffset = offset;
        }

        /// <summary>
        /// Negative widths clamp to zero; -5 becomes 0.
        /// </summary>
        private double CoerceWidth(double value) {
            return Math.Max(0d, value);
        }
        /// <summary>
        /// Any non-negative length keeps its unit; a negative one becomes an absolute zero, even if
        /// it was a star length.
        /// </summary>
        private GridLength CoerceGridLength(GridLength length) {
            if (length.Value >= 0d)
                return length;
            return new GridLength(0d);
        }

        internal void OnChartWidthChanged() {
            UpdateLayoutProperties();
            NavigationController.ChartWidthChanged();
        }

        DevExpress.Mvvm.TimeSpanRange CoerceZoomRange(DevExpress.Mvvm.TimeSpanRange zoomRange) => new DevExpress.Mvvm.TimeSpanRange(zoomRange.Start.GreaterThanZero(), zoomRange.End.GreaterThanZero());

        bool IsTouchOverlapScrollBars => ChartScrollBar.GetScrollBarMode() == ScrollBarMode.TouchOverlap;
        /// <summary>
        /// A collapsed vertical bar, or one overlaid in touch mode, takes no layout space.
        /// </summary>
        double ActualVerticalScrollBarWidth => (IsTouchOverlapScrollBars || ChartScrollBar.VerticalScrollBarVisibility == Visibility.Collapsed) ? 0 : base.VerticalScrollBarWidth;
        /// <summary>
        /// In touch-overlap mode with a visible vertical bar, the horizontal bar is narrowed so the
        /// two don't overlap: a chart width of 500 and a bar width of 17 give 483, and the result
        /// never drops below 0.
        /// </summary>
        double ActualHorizontalScollBarWidth => (IsTouchOverlapScrollBars && ChartScrollBar.VerticalScrollBarVisibility != Visibility.Collapsed) ? Math.Max(0, ChartWidth - base.VerticalScrollBarWidth) : ChartWidth;

        /// <summary>
        /// Runs as a queued immediate action. Each Do call skips a part that is not yet present, so
        /// this is safe to call before the template applies.
        /// </summary>
        void UpdateLayoutProperties() {
            base.EnqueueImmediateAction(() => {
                this.ChartScrollBar.Do((x) => {
                    x.Width = ActualHorizontalScollBarWidth;
                    // The left margin shifts the horizontal bar past the splitter so that it spans
                    // only the chart.
                    x.Margin = new Thickness(ActualSplitterWidth, 0d, 0d, 0d);
                });
                UpdateChartScrollBar();
                this.GanttHeaderControl.Do((x) => {
                    // The header also covers the vertical scroll bar and the right indent, and the
                    // indent is DPI-rounded when layout rounding is on.
                    x.Width = ChartWidth + ActualVerticalScrollBarWidth + (UseLayoutRounding ? DpiUtils.RoundToDpi(RightDataAreaIndent) : RightDataAreaIndent);
                });
                this.GanttRowsPanelContainerControl.Do((x) => {
                    x.Width = ChartWidth;
                });
                this.GanttRowsPanelBackgroundControl.Do((x) => {
                    x.Width = ChartWidth;
                });
                // Forces the rows panel to measure again so that rows pick up the new chart width.
                DataPresenter?.Panel?.InvalidateMeasure();
            });
        }

        StripLineCollection CreateStripLinesCollection() {
            var stripLines = new StripLineCollection(this);
            // Any add, remove or reset of strip lines recomputes the marked time intervals.
            stripLines.CollectionChanged += (s, e) => TimescaleController.UpdateMarkedTimeIntervals();
            return stripLines;
        }

        /// <summary>
        /// Width inside the tree-list region that columns cannot use: both indents plus the row
        /// indicator when it is shown.
        /// </summary>
        double GetUnusableTreeListWidth() {
            return ViewBehavior.LeftIndent + ViewBehavior.RightIndent + (ActualShowIndicator ? IndicatorWidth : 0d);
        }

        /// <summary>
        /// Absolute widths are returned as is. Auto widths use the callback, clamped at 0.
        /// </summary>
        double GetTreeListWidth(Func<double> getAutomaticWidth) {
            var width = TreeListWidth;
            if (width.IsAbsolute)
                return width.Value;
            if (width.IsStar) {
                // A star width is read as a ratio against a chart that counts as 1 star. A
                // constraint of 1010 with a 10 splitter leaves 1000, so 3* gives 750. With no
                // DataPresenter the result is 0.
                double parentWidth = DataPresenter.Return(x => Math.Max(0d, x.LastConstraint.Width - SplitterWidth), () => 0);
                return (parentWidth * width.Value) / (width.Value + 1);
            }
            return Math.Max(0d, getAutomaticWidth());
        }

        /// <summary>
        /// Keeps the current unit type: a splitter offset of +50 on a 750 star-sized tree list is
        /// stored back as the star ratio for 800.
        /// </summary>
        internal void OffsetTreeList(double offset) {
            TreeListWidth = CalculateTreeListLength(ActualTreeListWidth + offset);
        }
        /// <summary>
        /// Inverse of the star formula in GetTreeListWidth, and requires DataPresenter. The width
        /// is capped at the available space, and a star value is rebuilt as w/(available-w): 750 of
        /// 1000 gives 3.
        /// </summary>
        GridLength CalculateTreeListLength(double width) {
            double availableWidth = DataPresenter.LastConstraint.Width - SplitterWidth;
            width = Math.Min(width, availableWidth);
            if (TreeListWidth.IsStar) {
                // When the width fills all available space, the division would be by zero, so the
                // available width itself is used as the ratio. With 1000 available that is 1000*,
                // which reads back as about 999.
                var starValue = (availableWidth == width) ? availableWidth : width / (availableWidth - width);
                return new GridLength(starValue, GridUnitType.Star);
            }
            return new GridLength(width);
        }

        /// <summary>
        /// The maximum width for columns: in auto mode, the whole constraint minus the unusable
        /// indents, rounded to DPI.
        /// </summary>
        double GetAvailableTreeListWidth() => GetTreeListWidth(
            () => DataPresenter.Return(
                x => x.LastConstraint.Width - GetUnusableTreeListWidth(),
                () => 0d)).RoundToDpi();
        /// <summary>
        /// The width actually used: in auto mode, the column extent plus the unusable indents,
        /// rounded to DPI.
        /// </summary>
        double GetActualTreeListWidth() => GetTreeListWidth(() => ViewBehavior.HorizontalExtent + GetUnusableTreeListWidth()).RoundToDpi();

        protected internal override double MaxAvailableWidth { get { return GetAvailableTreeListWidth(); } }
        protected internal override double AdditionalElementWidth {
            get => ChartWidth;
            // An infinite width, as from an unconstrained measure, becomes 0. The splitter then
            // takes whatever remains after the tree list, up to its nominal width: with a
            // constraint of 800, a tree list of 795 and a splitter of 10, it gets 5.
            set {
                ChartWidth = double.IsInfinity(value) ? 0d : value;
                ActualSplitterWidth = Math.Min(SplitterWidth, Math.Max(0d, DataPresenter.Return(x => x.LastConstraint.Width, () => 0d) - ActualTreeListWidth)).RoundToDpi();
            }
        }
        /// <summary>
        /// The getter caches ActualTreeListWidth as a side effect. The AdditionalElementWidth
        /// setter and OffsetTreeList read that cache, so it must run first in a layout pass.
        /// </summary>
        protected internal override double ActualColumnsWidth {
            get {
                ActualTreeListWidth = GetActualTreeListWidth();
                return ActualTreeListWidth;
            }
        }

        /// <summary>
        /// The nominal splitter offset, while ActualAdditionalElementOffset reports the width left
        /// after squeezing.
        /// </summary>
        protected internal override double AdditionalElementOffset => DpiUtils.RoundToDpi(SplitterWidth);
        protected internal override double ActualAdditionalElementOffset => ActualSplitterWidth;

        /// <summary>
        /// The navigation range spans the task and baseline summary dates. A missing summary item
        /// falls back to MaxValue for a start and MinValue for a finish, forming an inverted range.
        /// </summary>
        protected override void UpdateTotalSummaries() {
            base.UpdateTotalSummaries();
            this.NavigationController.DataRange = new DevExpress.Mvvm.DateTimeRange(ViewBehavior.StartDateSummaryItem.With(x => base.DataControl.GetTotalSummaryValue(x)).Return(x => (DateTime)x, () => DateTime.MaxValue),
                ViewBehavior.FinishDateSummaryItem.With(x => base.DataControl.GetTotalSummaryValue(x)).Return(x => (DateTime)x, () => DateTime.MinValue))
                .Union(new DevExpress.Mvvm.DateTimeRange(ViewBehavior.BaselineStartDateSummaryItem.With(x => base.DataControl.GetTotalSummaryValue(x)).Return(x => (DateTime)x, () => DateTime.MaxValue),
                ViewBehavior.BaselineFinishDateSummaryItem.With(x => base.DataControl.GetTotalSummaryValue(x)).Return(x => (DateTime)x, () => DateTime.MinValue)));
        }
        /// <summary>
        /// Setting the same instance again does nothing. The old bar loses its handlers and command
        /// bindings before the new one gets its own, so that events are never handled twice.
        /// </summary>
        internal GanttScrollBarContainer ChartScrollBar {
            get { return chartScrollBar; }
            private set {
                if (ReferenceEquals(chartScrollBar, value)) return;
                if (chartScrollBar != null) {
                    chartScrollBar.Update(x => {
                        x.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(ChartScrollBar_ValueChanged);
                        x.Scroll -= new ScrollEventHandler(ChartScrollBar_Scroll);
                        x.CommandBindings.Clear();
                    });
                }
                chartScrollBar = value;
                if (chartScrollBar != null) {
                    chartScrollBar.Attach(x => {
                        x.ValueChanged += new RoutedPropertyChangedEventHandler<double>(ChartScrollBar_ValueChanged);
                        x.Scroll += new ScrollEventHandler(ChartScrollBar_Scroll);
                        // All five scroll commands share one CanExecute gate,
                        // NavigationController.CanPerformNavigation.
                        x.CommandBindings.Add(new CommandBinding(ScrollBar.LineLeftCommand, (d, e) => OnLineLeft(), (d, e) => CanExecuteChartNavigation(e)));
                        x.CommandBindings.Add(new CommandBinding(ScrollBar.LineRightCommand, (d, e) => OnLineRight(), (d, e) => CanExecuteChartNavigation(e)));
                        x.CommandBindings.Add(new CommandBinding(ScrollBar.PageLeftCommand, (d, e) => OnPageLeft(), (d, e) => CanExecuteChartNavigation(e)));
                        x.CommandBindings.Add(new CommandBinding(ScrollBar.PageRightCommand, (d, e) => OnPageRight(), (d, e) => CanExecuteChartNavigation(e)));
                        x.CommandBindings.Add(new CommandBinding(ScrollBar.ScrollToHorizontalOffsetCommand, (d, e) => OnHorizontalScrollCommand(e), (d, e) => CanExecuteChartNavigation(e)));
                        // Resizes the newly attached bar at once instead of waiting for the next
                        // width change.
                        UpdateLayoutProperties();
                    });
                }
            }
        }
        private void CanExecuteChartNavigation(System.Windows.Input.CanExecuteRoutedEventArgs eventArgs) {
            eventArgs.CanExecute = NavigationController.CanPerformNavigation;
        }
        void ChartScrollBar_Scroll(object sender, ScrollEventArgs e) {
            NavigationController.OnScroll(e.ScrollEventType);
        }
        void ChartScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            ScrollBarLocker.DoIfNotLocked(() => ChartOffset = e.NewValue);
        }
        void OnLineLeft() {
            NavigationController.ScrollLeft(scrollStep);
        }
        void OnLineRight() {
            NavigationController.ScrollRight(scrollStep);
        }
        /// <summary>
        /// Pages by one chart width only when ResetRangeExtension returns false. With a value of
        /// 1200 and a chart width of 500, the value moves to 700.
        /// </summary>
        void OnPageLeft() {
            if (!NavigationController.ResetRangeExtension())     
                ChartScrollBar.Update(x => x.Value -= ChartWidth);
        }
        void OnPageRight() {
            if (!NavigationController.ResetRangeExtension())     
                ChartScrollBar.Update(x => x.Value += ChartWidth);
        }
        void OnHorizontalScrollCommand(ExecutedRoutedEventArgs e) {
            NavigationController.Scroll(Convert.ToDouble(e.Parameter));
        }
        /// <summary>
        /// Runs the routed command with the scroll bar as target, so it passes through the
        /// CanExecute bindings above. A command that cannot execute is dropped silently.
        /// </summary>
        void ExecuteScrollCommand(RoutedCommand command, object parameter = null) {
            ChartScrollBar.Update(x => {
                if (command.CanExecute(parameter, x)) {
                    command.Execute(parameter, x);
                }
            });
        }

        /// <summary>
        /// Converts the last mouse X into chart coordinates by subtracting the width to the left of
        /// the chart. With a 1200-wide presenter and a 500 chart, X=900 maps to 200, while X=600
        /// gives -100 and returns null. Y is kept.
        /// </summary>
        Point? LastChartPosition {
            get {
                var px = ViewBehavior.LastMousePosition.X - (ScrollContentPresenter.ActualWidth - ChartWidth);
                if (px >= 0)
                    return new Point(px, ViewBehavior.LastMousePosition.Y);
                return null;
            }
        }

        bool IsMouseInsideGanttArea => LastChartPosition.HasValue;

        /// <summary>
        /// While the mouse is over the chart, every direction reports scrollable, so chart handling
        /// is not cut off by the grid's scroll limits.
        /// </summary>
        protected internal override bool CanScrollLeft() {
            return IsMouseInsideGanttArea || base.CanScrollLeft();
        }

        protected internal override bool CanScrollRight() {
            return IsMouseInsideGanttArea || base.CanScrollRight();
        }

        protected internal override bool CanScrollUp() {
            return IsMouseInsideGanttArea || base.CanScrollUp();
        }

        protected internal override bool CanScrollDown() {
            return IsMouseInsideGanttArea || base.CanScrollDown();
        }

        /// <summary>
        /// A null condition counts as true. When the chart branch is chosen but navigation is not
        /// allowed, nothing runs, and there is no fallback to the grid action.
        /// </summary>
        void ExecuteGanttNavigationAction(Action chartAction, Action gridAction, Func<bool> additionalGanttCondition=null) {
            if (!editState.AllowNavigation)
                return;
            if (IsMouseInsideGanttArea && (additionalGanttCondition?.Invoke() ?? true)) {
                if (NavigationController.CanPerformNavigation)
                    chartAction();
            }
            else
                gridAction();
        }

        /// <summary>
        /// Chart horizontal scrolling goes through the routed command, so it is gated by CanExecute
        /// and reaches NavigationController.Scroll through OnHorizontalScrollCommand.
        /// </summary>
        protected internal override void ScrollToHorizontalOffset(double offset, bool useAccumulator) {
            ExecuteGanttNavigationAction(
                () => ExecuteScrollCommand(ScrollBar.ScrollToHorizontalOffsetCommand, offset), 
                () => base.ScrollToHorizontalOffset(offset ,useAccumulator)
            );
        }

        /// <summary>
        /// Over the chart, vertical scrolling zooms only while Control is held; without Control it
        /// scrolls the grid rows even when the mouse is over the chart.
        /// </summary>
        protected internal override void ScrollToVerticalOffset(double offset, bool useAccumulator) {
            ExecuteGanttNavigationAction(
                () => ChangeZoom(offset),
                () => base.ScrollToVerticalOffset(offset, useAccumulator),
                additionalGanttCondition: () => KeyboardService.HasModifier(ModifierKeys.Control));      
        }

        /// <summary>
        /// With Control over the chart, wheel-up zooms in at the chart-local mouse position and
        /// ignores lineCount; otherwise the grid scrolls.
        /// </summary>
        protected internal override void MouseWheelUp(int lineCount) {
            ExecuteGanttNavigationAction(
                () => ZoomIn(LastChartPosition),
                () => base.MouseWheelUp(lineCount),
                additionalGanttCondition: () => KeyboardService.HasModifier(ModifierKeys.Control));
        }

        /// <summary>
        /// Mirrors MouseWheelUp: with Control over the chart, wheel-down zooms out at the
        /// chart-local mouse position; otherwise the grid scrolls.
        /// </summary>
        protected internal override void MouseWheelDown(int lineCount) {
            ExecuteGanttNavigationAction(
                () => ZoomOut(LastChartPosition),
                () => base.MouseWheelDown(lineCount),
                additionalGanttCondition: () => KeyboardService.HasModifier(ModifierKeys.Control));
        }
    }
}
