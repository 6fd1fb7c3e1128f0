/*
 * Shared base for day-style view controls. It keeps the scroll offsets and viewport height in step
 * with its scroll viewer and keeps a read-only CellWidth current. CellWidth is recomputed when the
 * scroll panel presenter resizes, when the visual data is replaced, when the visual data reports a
 * DayCount change, or when the view reports a GroupSeparatorSize or ResourcesPerPage change. The
 * control subscribes to change notifications on the view and visual data it currently holds and
 * unsubscribes from replaced ones. Subclasses supply the width formula and may adjust the reported
 * horizontal offset.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Mvvm.UI.Native;
using System.Linq.Expressions;
using System.ComponentModel;
namespace DevExpress.Garsator.Scheduling.Visual {
	public abstract class DayViewControlBase : SchedulerViewControlBase {
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty VisualDataProperty;
		public static readonly DependencyProperty BorderTemplateProperty;
		public static readonly DependencyProperty TimeMarkerStyleProperty;
		public static readonly DependencyProperty AllDayAreaSeparatorTemplateProperty;
		public static readonly DependencyProperty GroupSeparatorTemplateProperty;
		public static readonly DependencyProperty DateHeaderSeparatorTemplateProperty;
		public static readonly DependencyProperty ResourceHeaderSeparatorTemplateProperty;
		public static readonly DependencyProperty TimeRulerHeaderSeparatorTemplateProperty;
		public static readonly DependencyProperty AppointmentsContainerStyleProperty;
		public static readonly DependencyProperty AllDayAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty AllDayDragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty AllDayAreaCornerTemplateProperty;
		public static readonly DependencyProperty DateHeadersCornerTemplateProperty;
		public static readonly DependencyProperty ResourceHeadersCornerTemplateProperty;
		public static readonly DependencyProperty HeaderAreaSeparatorTemplateProperty;
		/// <summary>
		/// Read-only to outside code: only this class can set it, through the private key below.
		/// NaN means the width could not be computed yet.
		/// </summary>
		public static readonly DependencyProperty CellWidthProperty;
		static readonly DependencyPropertyKey CellWidthPropertyKey;
		/// <summary>
		/// Written from each handled scroll change; NaN until the first one arrives.
		/// </summary>
		public static readonly DependencyProperty ViewportHeightProperty;
		static readonly DependencyPropertyKey ViewportHeightPropertyKey;
		public DayViewBase View { get { return (DayViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
		public DayViewVisualDataBase VisualData { get { return (DayViewVisualDataBase)GetValue(VisualDataProperty); } set { SetValue(VisualDataProperty, value); } }
		public DataTemplate BorderTemplate { get { return (DataTemplate)GetValue(BorderTemplateProperty); } set { SetValue(BorderTemplateProperty, value); } }
		public Style TimeMarkerStyle { get { return (Style)GetValue(TimeMarkerStyleProperty); } set { SetValue(TimeMarkerStyleProperty, value); } }
		[Obsolete("", false)]
		public DataTemplate AllDayAreaSeparatorTemplate { get { return (DataTemplate)GetValue(AllDayAreaSeparatorTemplateProperty); } set { SetValue(AllDayAreaSeparatorTemplateProperty, value); } }
		public DataTemplate GroupSeparatorTemplate { get { return (DataTemplate)GetValue(GroupSeparatorTemplateProperty); } set { SetValue(GroupSeparatorTemplateProperty, value); } }
		public DataTemplate DateHeaderSeparatorTemplate { get { return (DataTemplate)GetValue(DateHeaderSeparatorTemplateProperty); } set { SetValue(DateHeaderSeparatorTemplateProperty, value); } }
		public DataTemplate ResourceHeaderSeparatorTemplate { get { return (DataTemplate)GetValue(ResourceHeaderSeparatorTemplateProperty); } set { SetValue(ResourceHeaderSeparatorTemplateProperty, value); } }
		public DataTemplate TimeRulerHeaderSeparatorTemplate { get { return (DataTemplate)GetValue(TimeRulerHeaderSeparatorTemplateProperty); } set { SetValue(TimeRulerHeaderSeparatorTemplateProperty, value); } }
		public Style AppointmentsContainerStyle { get { return (Style)GetValue(AppointmentsContainerStyleProperty); } set { SetValue(AppointmentsContainerStyleProperty, value); } }
		public Style AllDayAppointmentsContainerStyle { get { return (Style)GetValue(AllDayAppointmentsContainerStyleProperty); } set { SetValue(AllDayAppointmentsContainerStyleProperty, value); } }
		public Style DragAppointmentsContainerStyle { get { return (Style)GetValue(DragAppointmentsContainerStyleProperty); } set { SetValue(DragAppointmentsContainerStyleProperty, value); } }
		public Style AllDayDragAppointmentsContainerStyle { get { return (Style)GetValue(AllDayDragAppointmentsContainerStyleProperty); } set { SetValue(AllDayDragAppointmentsContainerStyleProperty, value); } }
		public DataTemplate AllDayAreaCornerTemplate { get { return (DataTemplate)GetValue(AllDayAreaCornerTemplateProperty); } set { SetValue(AllDayAreaCornerTemplateProperty, value); } }
		public DataTemplate DateHeadersCornerTemplate { get { return (DataTemplate)GetValue(DateHeadersCornerTemplateProperty); } set { SetValue(DateHeadersCornerTemplateProperty, value); } }
		public DataTemplate ResourceHeadersCornerTemplate { get { return (DataTemplate)GetValue(ResourceHeadersCornerTemplateProperty); } set { SetValue(ResourceHeadersCornerTemplateProperty, value); } }
		public DataTemplate HeaderAreaSeparatorTemplate { get { return (DataTemplate)GetValue(HeaderAreaSeparatorTemplateProperty); } set { SetValue(HeaderAreaSeparatorTemplateProperty, value); } }
		public double CellWidth { get { return (double)GetValue(CellWidthProperty); } private set { SetValue(CellWidthPropertyKey, value); } }
		public double ViewportHeight { get { return (double)GetValue(ViewportHeightProperty); } private set { SetValue(ViewportHeightPropertyKey, value); } }
		/// <summary>
		/// View and VisualData get change callbacks so that event subscriptions follow the current
		/// objects. Every template and style property defaults to null.
		/// </summary>
		static DayViewControlBase() {
			DependencyPropertyRegistrator<DayViewControlBase> registrator = DependencyPropertyRegistrator<DayViewControlBase>.New();
			registrator.Register(x => x.View, out ViewProperty, null, (x, oldValue, newValue) => x.OnViewChanged(oldValue, newValue));
			registrator.Register(x => x.VisualData, out VisualDataProperty, null, (x, oldValue, newValue) => x.OnVisualDataChanged(oldValue, newValue));
			registrator.Register(x => x.BorderTemplate, out BorderTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.TimeMarkerStyle, out TimeMarkerStyleProperty, (Style)null);
			registrator.Register(x => x.AllDayAreaSeparatorTemplate, out AllDayAreaSeparatorTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.GroupSeparatorTemplate, out GroupSeparatorTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.DateHeaderSeparatorTemplate, out DateHeaderSeparatorTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.ResourceHeaderSeparatorTemplate, out ResourceHeaderSeparatorTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.TimeRulerHeaderSeparatorTemplate, out TimeRulerHeaderSeparatorTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, (Style)null);
			registrator.Register(x => x.AllDayAppointmentsContainerStyle, out AllDayAppointmentsContainerStyleProperty, (Style)null);
			registrator.Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, (Style)null);
			registrator.Register(x => x.AllDayDragAppointmentsContainerStyle, out AllDayDragAppointmentsContainerStyleProperty, (Style)null);
			registrator.Register(x => x.AllDayAreaCornerTemplate, out AllDayAreaCornerTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.DateHeadersCornerTemplate, out DateHeadersCornerTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.ResourceHeadersCornerTemplate, out ResourceHeadersCornerTemplateProperty, (DataTemplate)null);
			registrator.Register(x => x.HeaderAreaSeparatorTemplate, out HeaderAreaSeparatorTemplateProperty, (DataTemplate)null);
			// NaN, not zero, is the default for both read-only values, marking them as not yet
			// known.
			registrator.RegisterReadOnly(x => x.CellWidth, out CellWidthPropertyKey, out CellWidthProperty, Double.NaN);
			registrator.RegisterReadOnly(x => x.ViewportHeight, out ViewportHeightPropertyKey, out ViewportHeightProperty, Double.NaN);
		}
		/// <summary>
		/// Passes this class's View and VisualData properties to the base constructor. It is
		/// protected because only subclasses are created.
		/// </summary>
		protected DayViewControlBase() : base(ViewProperty, VisualDataProperty) { }
		/// <summary>
		/// Width of the scroll panel presenter. It is 0 while the presenter is null, which
		/// UpdateCellWidth treats as not computable.
		/// </summary>
		protected double ScrollAreaWidth {
			get {
				if (ScrollPanelPresenter != null)
					return ScrollPanelPresenter.ActualWidth;
				return 0.0;
			}
		}
		protected override void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e) {
			// ScrollChanged is a bubbling routed event, so changes raised by scroll viewers nested
			// in the content reach this handler too. Only the control's own ScrollViewer is
			// tracked, and nothing is updated while the control is hidden.
			if (!IsVisible || ScrollViewer != e.OriginalSource)
				return;
			// The horizontal offset goes through a virtual hook, so a subclass can report a value
			// other than the raw event offset.
			HorizontalScrollOffset = GetActualHorizontalScrollOffset(e);
			VerticalScrollOffset = e.VerticalOffset;
			ViewportHeight = ScrollViewer.ViewportHeight;
		}
		/// <summary>
		/// Default hook: the raw horizontal offset from the event.
		/// </summary>
		protected virtual double GetActualHorizontalScrollOffset(ScrollChangedEventArgs e) {
			return e.HorizontalOffset;
		}
		/// <summary>
		/// A presenter resize changes ScrollAreaWidth, which is an input to the cell width.
		/// </summary>
		protected override void OnScrollPanelPresenterSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) {
			UpdateCellWidth();
		}
		/// <summary>
		/// Detaches from the old view before attaching to the new one, so a replaced view no longer
		/// triggers updates on this control. A null side is skipped.
		/// </summary>
		protected virtual void OnViewChanged(DayViewBase oldValue, DayViewBase newValue) {
			if (oldValue != null)
				oldValue.DependencyPropertyChanged -= new DependencyPropertyChangedEventHandler(ViewDependencyPropertyChanged);
			if (newValue != null)
				newValue.DependencyPropertyChanged += new DependencyPropertyChangedEventHandler(ViewDependencyPropertyChanged);
		}
		/// <summary>
		/// Same detach-then-attach pattern as for the view, followed by a recompute because
		/// DayCount may differ on the new object, or the new object may be null.
		/// </summary>
		protected virtual void OnVisualDataChanged(DayViewVisualDataBase oldValue, DayViewVisualDataBase newValue) {
			if (oldValue != null) {
				oldValue.PropertyChanged -= VisualDataPropertyChanged;
			}
			if (newValue != null) {
				newValue.PropertyChanged += VisualDataPropertyChanged;
			}
			UpdateCellWidth();
		}
		/// <summary>
		/// Among visual-data changes, only DayCount affects cell width; other property names are
		/// ignored.
		/// </summary>
		void VisualDataPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "DayCount") {
				UpdateCellWidth();
			}
		}
		/// <summary>
		/// Of the view's dependency properties, only the group separator size and resources per
		/// page feed the cell width.
		/// </summary>
		void ViewDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
			if (e.Property == SchedulerViewBase.GroupSeparatorSizeProperty || e.Property == SchedulerViewBase.ResourcesPerPageProperty) {
				UpdateCellWidth();
			}
		}
		/// <summary>
		/// Central recompute: any missing input yields NaN instead of calling the subclass formula.
		/// </summary>
		protected void UpdateCellWidth() {
			// These guards ensure CalculateCellWidth always sees a non-null View, View.Scheduler
			// and VisualData, a nonzero scroll area width, and at least one day. Example: before
			// the template supplies ScrollPanelPresenter, it is null, ScrollAreaWidth is 0, and
			// CellWidth becomes NaN. A DayCount of 0 likewise gives NaN.
			if (View == null || View.Scheduler == null || VisualData == null || ScrollAreaWidth == 0.0 || VisualData.DayCount <= 0)
				CellWidth = Double.NaN;
			else
				CellWidth = CalculateCellWidth();
		}
		/// <summary>
		/// Called only from UpdateCellWidth after its guards pass. The returned value is stored in
		/// CellWidth as is.
		/// </summary>
		protected abstract double CalculateCellWidth();
	}
}
