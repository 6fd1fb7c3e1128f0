/*
 * Forms the abstract base for a month-view control. It holds a MonthView and its visual data as
 * dependency properties, along with the templates and styles used for borders, separators, header
 * corners and appointment containers. It also publishes two read-only computed values:
 * AppointmentsViewport and CellHeight. CellHeight is recalculated when the scroll panel presenter
 * changes size, and when the attached view reports a change to its group separator size, resources
 * per page or week count. The attached view is re-subscribed whenever View changes. The height
 * itself comes from the derived class's CalculateCellHeight, and only once view, scheduler, visual
 * data and a nonzero scroll height are all available; otherwise it is NaN.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Native;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Visual {
    public abstract class MonthViewControlBase : SchedulerViewControlBase {
        public static readonly DependencyProperty ViewProperty;
        public static readonly DependencyProperty VisualDataProperty;
        public static readonly DependencyProperty BorderTemplateProperty;
        public static readonly DependencyProperty GroupSeparatorTemplateProperty;
        public static readonly DependencyProperty DateHeaderSeparatorTemplateProperty;
        public static readonly DependencyProperty ResourceHeaderSeparatorTemplateProperty;
        public static readonly DependencyProperty AppointmentsContainerStyleProperty;
        public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
        public static readonly DependencyProperty DateHeadersCornerTemplateProperty;
        public static readonly DependencyProperty ResourceHeadersCornerTemplateProperty;
        public static readonly DependencyProperty ResourceHeadersBottomCornerTemplateProperty;
        public static readonly DependencyProperty HeaderAreaSeparatorTemplateProperty;
        public static readonly DependencyProperty AppointmentsViewportProperty;
        static readonly DependencyPropertyKey AppointmentsViewportPropertyKey;
        public static readonly DependencyProperty CellHeightProperty;
        static readonly DependencyPropertyKey CellHeightPropertyKey;
        /// <summary>
        /// Registers every property once for the type. View changes are routed to OnViewChanged and
        /// VisualData changes to OnVisualDataChanged, so derived classes can react through the
        /// virtual hooks. The read-only properties start at 0 and NaN, and NaN stands for a cell
        /// height that has not been computed.
        /// </summary>
        static MonthViewControlBase() {
            DependencyPropertyRegistrator<MonthViewControlBase>.New()
                .Register(x => x.View, out ViewProperty, default(MonthView), (x, oldValue, newValue) => x.OnViewChanged(oldValue, newValue))
                .Register(x => x.VisualData, out VisualDataProperty, default(MonthViewVisualDataBase), (x, oldValue, newValue) => x.OnVisualDataChanged(oldValue, newValue))
                .Register(x => x.BorderTemplate, out BorderTemplateProperty, default(DataTemplate))
                .Register(x => x.GroupSeparatorTemplate, out GroupSeparatorTemplateProperty, default(DataTemplate))
                .Register(x => x.DateHeaderSeparatorTemplate, out DateHeaderSeparatorTemplateProperty, default(DataTemplate))
                .Register(x => x.ResourceHeaderSeparatorTemplate, out ResourceHeaderSeparatorTemplateProperty, default(DataTemplate))
                .Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, default(Style))
                .Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, default(Style))
                .Register(x => x.DateHeadersCornerTemplate, out DateHeadersCornerTemplateProperty, default(DataTemplate))
                .Register(x => x.ResourceHeadersCornerTemplate, out ResourceHeadersCornerTemplateProperty, default(DataTemplate))
                .Register(x => x.ResourceHeadersBottomCornerTemplate, out ResourceHeadersBottomCornerTemplateProperty, default(DataTemplate))
                .Register(x => x.HeaderAreaSeparatorTemplate, out HeaderAreaSeparatorTemplateProperty, default(DataTemplate))
                .RegisterReadOnly(x => x.AppointmentsViewport, out AppointmentsViewportPropertyKey, out AppointmentsViewportProperty, 0)
                .RegisterReadOnly(x => x.CellHeight, out CellHeightPropertyKey, out CellHeightProperty, double.NaN);
        }
        /// <summary>
        /// Called only from UpdateCellHeight after its guard has passed, so implementations can
        /// rely on View, View.Scheduler and VisualData being non-null and on ScrollAreaHeight being
        /// nonzero.
        /// </summary>
        protected abstract double CalculateCellHeight();
        public MonthView View {
            get { return (MonthView)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }
        public MonthViewVisualDataBase VisualData {
            get { return (MonthViewVisualDataBase)GetValue(VisualDataProperty); }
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
        public DataTemplate DateHeaderSeparatorTemplate {
            get { return (DataTemplate)GetValue(DateHeaderSeparatorTemplateProperty); }
            set { SetValue(DateHeaderSeparatorTemplateProperty, value); }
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
        public DataTemplate HeaderAreaSeparatorTemplate {
            get { return (DataTemplate)GetValue(HeaderAreaSeparatorTemplateProperty); }
            set { SetValue(HeaderAreaSeparatorTemplateProperty, value); }
        }
        /// <summary>
        /// Public code can only read this; writes go through the private key, and in this class
        /// only SetAppointmentsViewport writes it.
        /// </summary>
        public int AppointmentsViewport {
            get { return (int)GetValue(AppointmentsViewportProperty); }
            private set { SetValue(AppointmentsViewportPropertyKey, value); }
        }
        /// <summary>
        /// Holds NaN whenever UpdateCellHeight finds its inputs incomplete, so consumers must be
        /// ready for NaN as well as a real height.
        /// </summary>
        public double CellHeight {
            get { return (double)GetValue(CellHeightProperty); }
            private set { SetValue(CellHeightPropertyKey, value); }
        }
        /// <summary>
        /// Returns 0 while the base class has no scroll panel presenter yet. UpdateCellHeight
        /// treats 0 as "layout not ready" rather than as a real height.
        /// </summary>
        protected double ScrollAreaHeight {
            get {
                if(ScrollPanelPresenter != null) return ScrollPanelPresenter.ActualHeight;
                return 0;
            }
        }
        /// <summary>
        /// Hands the View and VisualData property identifiers to the base class, which receives
        /// them for both properties declared here.
        /// </summary>
        protected MonthViewControlBase() :
            base(ViewProperty, VisualDataProperty) { }
        /// <summary>
        /// Truncates toward zero, so 123.9 becomes 123 and -2.5 becomes -2. NaN or either infinity
        /// becomes int.MaxValue, which makes an unbounded measurement an effectively unlimited
        /// viewport.
        /// </summary>
        public void SetAppointmentsViewport(double value) {
            AppointmentsViewport = double.IsNaN(value) || double.IsInfinity(value) ? int.MaxValue : (int)value;
        }
        /// <summary>
        /// Skips events while the control is hidden, and ScrollChanged events that bubbled up from
        /// some other scroll viewer, since only this control's own ScrollViewer should drive the
        /// stored offsets.
        /// </summary>
        protected override void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e) {
            if(!IsVisible || ScrollViewer != e.OriginalSource) return;
            VerticalScrollOffset = e.VerticalOffset;
            HorizontalScrollOffset = e.HorizontalOffset;
        }
        /// <summary>
        /// Cell height is derived from the presenter's ActualHeight, so any resize must recompute
        /// it.
        /// </summary>
        protected override void OnScrollPanelPresenterSizeChanged(object sender, SizeChangedEventArgs e) {
            UpdateCellHeight();
        }
        /// <summary>
        /// Detaching from the old view before attaching to the new one means only the current view
        /// triggers recalculation. A stale subscription would keep calling into this control and
        /// keep it referenced from the old view.
        /// </summary>
        protected virtual void OnViewChanged(MonthView oldValue, MonthView newValue) {
            if(oldValue != null) oldValue.DependencyPropertyChanged -= ViewDependencyPropertyChanged;
            if(newValue != null) newValue.DependencyPropertyChanged += ViewDependencyPropertyChanged;
        }
        /// <summary>
        /// Empty hook; derived controls override it to react to new visual data.
        /// </summary>
        protected virtual void OnVisualDataChanged(MonthViewVisualDataBase oldValue, MonthViewVisualDataBase newValue) { }
        /// <summary>
        /// Filters the view's property notifications down to the three that change the cell height;
        /// all others are ignored.
        /// </summary>
        void ViewDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if(e.Property == SchedulerViewBase.GroupSeparatorSizeProperty || e.Property == SchedulerViewBase.ResourcesPerPageProperty || e.Property == MonthView.WeekCountProperty) UpdateCellHeight();
        }
        /// <summary>
        /// Either every prerequisite is present and the subclass computes the value, or CellHeight
        /// is reset to NaN so no stale height survives a view or size change.
        /// </summary>
        protected void UpdateCellHeight() {
            if(View == null || View.Scheduler == null || VisualData == null || ScrollAreaHeight == 0) {
                CellHeight = double.NaN;
                return;
            }
            CellHeight = CalculateCellHeight();
        }
    }
}
