/*
 * Builds a timeline view control that holds a TimelineView, its visual data, header and
 * cell-container view models, and templates and styles as dependency properties. It publishes
 * three read-only sizes. CellHeight and CellWidth are derived from the scroll panel presenter's
 * size, the view's resources per page, group separator size and interval count.
 * AppointmentsViewport is derived from the height of the "PART_CellsContainersPanel" template part
 * and the view's minimum appointment height. Presenter resizes and the view's relevant property
 * changes refresh the cell sizes, while resizes of the template part and changes to the minimum
 * appointment height refresh the viewport. The view subscription moves from the old view to the
 * new one each time View changes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Scheduling.Native;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class TimelineViewControl : SchedulerViewControlBase {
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
        static readonly DependencyPropertyKey AppointmentsViewportPropertyKey;
        public static readonly DependencyProperty CellHeightProperty;
        static readonly DependencyPropertyKey CellHeightPropertyKey;
        public static readonly DependencyProperty CellWidthProperty;
        static readonly DependencyPropertyKey CellWidthPropertyKey;
        /// <summary>
        /// OverrideDefaultStyleKey makes the control's default style be looked up for this type.
        /// Unlike View, VisualData has no change callback here. The read-only sizes start at 0 and
        /// NaN, and NaN means not yet computed.
        /// </summary>
        static TimelineViewControl() {
            DependencyPropertyRegistrator<TimelineViewControl>.New()
                .OverrideDefaultStyleKey()
                .Register(x => x.View, out ViewProperty, default(TimelineView), (x, oldValue, newValue) => x.OnViewChanged(oldValue, newValue))
                .Register(x => x.VisualData, out VisualDataProperty, default(TimelineViewVisualDataBase))
                .Register(x => x.BorderTemplate, out BorderTemplateProperty, default(DataTemplate))
                .Register(x => x.GroupSeparatorTemplate, out GroupSeparatorTemplateProperty, default(DataTemplate))
                .Register(x => x.ResourceHeaderSeparatorTemplate, out ResourceHeaderSeparatorTemplateProperty, default(DataTemplate))
                .Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, default(Style))
                .Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, default(Style))
                .Register(x => x.DateHeaders, out DateHeadersProperty, default(IEnumerable<TimelineDateHeaderViewModel>))
                .Register(x => x.ResourceHeaders, out ResourceHeadersProperty, default(IEnumerable<ResourceHeaderViewModel>))
                .Register(x => x.CellContainers, out CellContainersProperty, default(IEnumerable<TimelineCellContainerViewModel>))
                .Register(x => x.DateHeadersCornerTemplate, out DateHeadersCornerTemplateProperty, default(DataTemplate))
                .Register(x => x.ResourceHeadersCornerTemplate, out ResourceHeadersCornerTemplateProperty, default(DataTemplate))
                .Register(x => x.ResourceHeadersBottomCornerTemplate, out ResourceHeadersBottomCornerTemplateProperty, default(DataTemplate))
                .RegisterReadOnly(x => x.AppointmentsViewport, out AppointmentsViewportPropertyKey, out AppointmentsViewportProperty, 0)
                .RegisterReadOnly(x => x.CellHeight, out CellHeightPropertyKey, out CellHeightProperty, double.NaN)
                .RegisterReadOnly(x => x.CellWidth, out CellWidthPropertyKey, out CellWidthProperty, double.NaN);
        }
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
        /// <summary>
        /// The three collections below are only stored by this class; nothing here reads or fills
        /// them.
        /// </summary>
        public IEnumerable<TimelineDateHeaderViewModel> DateHeaders {
            get { return (IEnumerable<TimelineDateHeaderViewModel>)GetValue(DateHeadersProperty); }
            set { SetValue(DateHeadersProperty, value); }
        }
        public IEnumerable<ResourceHeaderViewModel> ResourceHeaders {
            get { return (IEnumerable<ResourceHeaderViewModel>)GetValue(ResourceHeadersProperty); }
            set { SetValue(ResourceHeadersProperty, value); }
        }
        public IEnumerable<TimelineCellContainerViewModel> CellContainers {
            get { return (IEnumerable<TimelineCellContainerViewModel>)GetValue(CellContainersProperty); }
            set { SetValue(CellContainersProperty, value); }
        }
        /// <summary>
        /// Number of minimum-height appointments that fit in one resource's share of the cells
        /// panel, computed by UpdateAppointmentsViewport.
        /// </summary>
        public int AppointmentsViewport {
            get { return (int)GetValue(AppointmentsViewportProperty); }
            private set { SetValue(AppointmentsViewportPropertyKey, value); }
        }
        public double CellHeight {
            get { return (double)GetValue(CellHeightProperty); }
            private set { SetValue(CellHeightPropertyKey, value); }
        }
        /// <summary>
        /// NaN until the presenter has a nonzero width and view, scheduler and visual data are set.
        /// </summary>
        public double CellWidth {
            get { return (double)GetValue(CellWidthProperty); }
            private set { SetValue(CellWidthPropertyKey, value); }
        }
        /// <summary>
        /// Passes the View and VisualData property identifiers to the base class.
        /// </summary>
        public TimelineViewControl(): base(ViewProperty, VisualDataProperty) {
        }
        /// <summary>
        /// Returns 0 when the base class has no presenter yet, which the Update methods treat as
        /// "not laid out".
        /// </summary>
        protected double ScrollAreaHeight {
            get {
                if(ScrollPanelPresenter != null) return ScrollPanelPresenter.ActualHeight;
                return 0;
            }
        }
        protected double ScrollAreaWidth {
            get {
                if(ScrollPanelPresenter != null) return ScrollPanelPresenter.ActualWidth;
                return 0;
            }
        }
        /// <summary>
        /// The "PART_CellsContainersPanel" template part, whose height drives AppointmentsViewport;
        /// it is null when the template lacks that part.
        /// </summary>
        FrameworkElement ScrollArea { get; set; }
        /// <summary>
        /// The handler is removed before the template is reapplied so that a replaced part no
        /// longer raises viewport updates. The explicit cast throws if the named part exists but is
        /// not a FrameworkElement.
        /// </summary>
        public override void OnApplyTemplate() {
            if(ScrollArea != null) ScrollArea.SizeChanged -= ScrollArea_SizeChanged;
            base.OnApplyTemplate();
            ScrollArea = (FrameworkElement)GetTemplateChild("PART_CellsContainersPanel");
            if(ScrollArea != null) ScrollArea.SizeChanged += ScrollArea_SizeChanged;
        }
        /// <summary>
        /// Only the vertical offset is recorded here, so horizontal scrolling never updates
        /// HorizontalScrollOffset from this control. Hidden controls and events bubbling from other
        /// scroll viewers are ignored.
        /// </summary>
        protected override void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e) {
            if(!IsVisible || ScrollViewer != e.OriginalSource) return;
            VerticalScrollOffset = e.VerticalOffset;
        }
        /// <summary>
        /// Both cell dimensions depend on the presenter's actual size, so both are recomputed on
        /// every resize.
        /// </summary>
        protected override void OnScrollPanelPresenterSizeChanged(object sender, SizeChangedEventArgs e) {
            UpdateCellHeight();
            UpdateCellWidth();
        }
        /// <summary>
        /// Resets to NaN rather than keeping a stale value when any input is missing or the height
        /// is 0.
        /// </summary>
        protected void UpdateCellHeight() {
            if(View == null || View.Scheduler == null || VisualData == null || ScrollAreaHeight == 0) {
                CellHeight = double.NaN;
                return;
            }
            CellHeight = CalculateCellHeight();
        }
        /// <summary>
        /// Same guard as UpdateCellHeight, but checks the width instead.
        /// </summary>
        protected void UpdateCellWidth() {
            if(View == null || View.Scheduler == null || VisualData == null || ScrollAreaWidth == 0) {
                CellWidth = double.NaN;
                return;
            }
            CellWidth = CalculateCellWidth();
        }
        /// <summary>
        /// The viewport depends on this part's ActualHeight, not on the presenter's size.
        /// </summary>
        void ScrollArea_SizeChanged(object sender, SizeChangedEventArgs e) {
            UpdateAppointmentsViewport();
        }
        void OnViewChanged(TimelineView oldValue, TimelineView newValue) {
            if(oldValue != null) oldValue.DependencyPropertyChanged -= OnViewDependencyPropertyChanged;
            if(newValue != null) newValue.DependencyPropertyChanged += OnViewDependencyPropertyChanged;
        }
        /// <summary>
        /// A change to AppointmentMinHeight affects only the viewport. The other three properties
        /// refresh both cell sizes together, even though IntervalCount enters only the width
        /// formula.
        /// </summary>
        void OnViewDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if(e.Property == TimelineView.AppointmentMinHeightProperty) UpdateAppointmentsViewport();
            if(e.Property == SchedulerViewBase.GroupSeparatorSizeProperty || e.Property == SchedulerViewBase.ResourcesPerPageProperty || e.Property == TimelineView.IntervalCountProperty) {
                UpdateCellHeight();
                UpdateCellWidth();
            }
        }
        /// <summary>
        /// Returns without changes until both the template part and the view exist. For example, a
        /// panel height of 610, 2 resources per page and a minimum height of 20 give 610 / 2 / 20 =
        /// 15.25, which the cast truncates to 15.
        /// </summary>
        void UpdateAppointmentsViewport() {
            if(ScrollArea == null || View == null) return;
            AppointmentsViewport = (int)(ScrollArea.ActualHeight / View.ResourcesPerPage / View.AppointmentMinHeight);
        }
        /// <summary>
        /// Without grouping, one cell spans the whole scroll height. With grouping, the separators
        /// between resources are removed first and the rest is split evenly. For example, a height
        /// of 600, 3 resources and a separator of 6 give (600 - 2 × 6) / 3 = 196.
        /// </summary>
        double CalculateCellHeight() {
            if(View.Scheduler.ActualGroupType == DevExpress.XtraScheduler.SchedulerGroupType.None)
                return ScrollAreaHeight;
            else {
                var scrollAreaHeight = ScrollAreaHeight;
                scrollAreaHeight -= (View.ResourcesPerPage - 1) * View.GroupSeparatorSize;
                return scrollAreaHeight / View.ResourcesPerPage;
            }
        }
        /// <summary>
        /// Divides the presenter width evenly among intervals; for example, 1200 / 8 gives 150 per
        /// cell.
        /// </summary>
        double CalculateCellWidth() {
            return ScrollAreaWidth / View.IntervalCount;
        }
    }
}
