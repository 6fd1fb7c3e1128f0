/*
 * Provides the template-facing controls of the one-month view. OneMonthWeekContainerPanel is a
 * non-focusable control that carries the view, visual data, appointment container styles and item
 * border thicknesses for its template. OneMonthViewControl carries the view, visual data and a set
 * of templates, and publishes two read-only values. CellHeight is recomputed when the scroll panel
 * presenter resizes or when the view's group separator size, resources per page or month count
 * change. It stays NaN until the view, its scheduler, the visual data and a non-zero scroll height
 * are all present, while AppointmentsViewport is written only through SetAppointmentsViewport.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthWeekContainerPanel : Control {
		public static readonly DependencyProperty ViewProperty;
		public static readonly DependencyProperty VisualDataProperty;
		public static readonly DependencyProperty AppointmentsContainerStyleProperty;
		public static readonly DependencyProperty DragAppointmentsContainerStyleProperty;
		public static readonly DependencyProperty ItemVerticalBorderThicknessProperty;
		public static readonly DependencyProperty ItemHorizontalBorderThicknessProperty;
		static OneMonthWeekContainerPanel() {
			// Focusable is overridden to false so the panel stays out of keyboard focus; both item
			// border thicknesses default to 1.0 and the other properties to null.
			DependencyPropertyRegistrator<OneMonthWeekContainerPanel>.New()
				.OverrideDefaultStyleKey()
				.OverrideMetadata(FocusableProperty, false)
				.Register(x => x.View, out ViewProperty, null)
				.Register(x => x.VisualData, out VisualDataProperty, null)
				.Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, null)
				.Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, null)
				.Register(x => x.ItemVerticalBorderThickness, out ItemVerticalBorderThicknessProperty, 1.0)
				.Register(x => x.ItemHorizontalBorderThickness, out ItemHorizontalBorderThicknessProperty, 1.0);
		}
		public OneMonthView View {
			get { return (OneMonthView)GetValue(ViewProperty); }
			set { SetValue(ViewProperty, value); }
		}
		public OneMonthViewVisualDataBase VisualData {
			get { return (OneMonthViewVisualDataBase)GetValue(VisualDataProperty); }
			set { SetValue(VisualDataProperty, value); }
		}
		public Style AppointmentsContainerStyle {
			get { return (Style)GetValue(AppointmentsContainerStyleProperty); }
			set { SetValue(AppointmentsContainerStyleProperty, value); }
		}
		public Style DragAppointmentsContainerStyle {
			get { return (Style)GetValue(DragAppointmentsContainerStyleProperty); }
			set { SetValue(DragAppointmentsContainerStyleProperty, value); }
		}
		public double ItemVerticalBorderThickness {
			get { return (double)GetValue(ItemVerticalBorderThicknessProperty); }
			set { SetValue(ItemVerticalBorderThicknessProperty, value); }
		}
		public double ItemHorizontalBorderThickness {
			get { return (double)GetValue(ItemHorizontalBorderThicknessProperty); }
			set { SetValue(ItemHorizontalBorderThicknessProperty, value); }
		}
	}
	public class OneMonthViewControl : SchedulerViewControlBase {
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
		/// <summary>
		/// The keys stay private, so only this control can write AppointmentsViewport and
		/// CellHeight; other code sees the public read-only properties.
		/// </summary>
		static readonly DependencyPropertyKey AppointmentsViewportPropertyKey;
		public static readonly DependencyProperty CellHeightProperty;
		static readonly DependencyPropertyKey CellHeightPropertyKey;
		/// <summary>
		/// Zero while the template has supplied no scroll panel presenter; UpdateCellHeight treats
		/// zero as no layout yet.
		/// </summary>
		protected double ScrollAreaHeight {
			get { return ScrollPanelPresenter != null ? ScrollPanelPresenter.ActualHeight : 0; }
		}
		static OneMonthViewControl() {
			// View alone has a change callback, which moves the view subscription;
			// AppointmentsViewport starts at 0 and CellHeight at NaN, meaning no height is known.
			DependencyPropertyRegistrator<OneMonthViewControl>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.View, out ViewProperty, (OneMonthView)null, (x, oldValue, newValue) => { x.OnViewChanged(oldValue, newValue); })
				.Register(x => x.VisualData, out VisualDataProperty, (OneMonthViewVisualDataBase)null)
				.Register(x => x.BorderTemplate, out BorderTemplateProperty, (DataTemplate)null)
				.Register(x => x.GroupSeparatorTemplate, out GroupSeparatorTemplateProperty, (DataTemplate)null)
				.Register(x => x.DateHeaderSeparatorTemplate, out DateHeaderSeparatorTemplateProperty, (DataTemplate)null)
				.Register(x => x.ResourceHeaderSeparatorTemplate, out ResourceHeaderSeparatorTemplateProperty, (DataTemplate)null)
				.Register(x => x.AppointmentsContainerStyle, out AppointmentsContainerStyleProperty, (Style)null)
				.Register(x => x.DragAppointmentsContainerStyle, out DragAppointmentsContainerStyleProperty, (Style)null)
				.Register(x => x.DateHeadersCornerTemplate, out DateHeadersCornerTemplateProperty, (DataTemplate)null)
				.Register(x => x.ResourceHeadersCornerTemplate, out ResourceHeadersCornerTemplateProperty, (DataTemplate)null)
				.Register(x => x.ResourceHeadersBottomCornerTemplate, out ResourceHeadersBottomCornerTemplateProperty, (DataTemplate)null)
				.Register(x => x.HeaderAreaSeparatorTemplate, out HeaderAreaSeparatorTemplateProperty, (DataTemplate)null)
				.RegisterReadOnly(x => x.AppointmentsViewport, out AppointmentsViewportPropertyKey, out AppointmentsViewportProperty, 0)
				.RegisterReadOnly(x => x.CellHeight, out CellHeightPropertyKey, out CellHeightProperty, Double.NaN);
		}
		public OneMonthViewControl()
			: base(ViewProperty, VisualDataProperty) {
		}
		public OneMonthView View {
			get { return (OneMonthView)GetValue(ViewProperty); }
			set { SetValue(ViewProperty, value); }
		}
		public OneMonthViewVisualDataBase VisualData {
			get { return (OneMonthViewVisualDataBase)GetValue(VisualDataProperty); }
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
		/// Whole-number appointment viewport; it holds Int32.MaxValue when SetAppointmentsViewport
		/// receives a NaN or infinite size.
		/// </summary>
		public int AppointmentsViewport {
			get { return (int)GetValue(AppointmentsViewportProperty); }
			private set { SetValue(AppointmentsViewportPropertyKey, value); }
		}
		/// <summary>
		/// NaN until UpdateCellHeight finds all of its inputs present, and again whenever one of
		/// them goes missing.
		/// </summary>
		public double CellHeight {
			get { return (double)GetValue(CellHeightProperty); }
			private set { SetValue(CellHeightPropertyKey, value); }
		}
		public void SetAppointmentsViewport(double value) {
			// Example: 412.7 becomes 412 because the cast truncates; NaN, positive infinity and
			// negative infinity all become Int32.MaxValue.
			AppointmentsViewport = (double.IsNaN(value) || double.IsInfinity(value)) ? Int32.MaxValue : (int)value;
		}
		protected override void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e) {
			// ScrollChanged bubbles up from nested scroll viewers, so only events raised by this
			// control's own ScrollViewer are taken, and none while the control is hidden.
			if (!IsVisible || ScrollViewer != e.OriginalSource)
				return;
			// The offsets are copied into the base-class offset properties unchanged.
			VerticalScrollOffset = e.VerticalOffset;
			HorizontalScrollOffset = e.HorizontalOffset;
		}
		/// <summary>
		/// A presenter resize changes ScrollAreaHeight, which is the numerator of the cell-height
		/// division.
		/// </summary>
		protected override void OnScrollPanelPresenterSizeChanged(object sender, SizeChangedEventArgs e) {
			UpdateCellHeight();
		}
		/// <summary>
		/// Changing the view only moves the subscription; CellHeight is recomputed on the next
		/// watched view property change or presenter resize.
		/// </summary>
		protected virtual void OnViewChanged(OneMonthView oldValue, OneMonthView newValue) {
			if (oldValue != null)
				oldValue.DependencyPropertyChanged -= ViewDependencyPropertyChanged;
			if (newValue != null)
				newValue.DependencyPropertyChanged += ViewDependencyPropertyChanged;
		}
		void ViewDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Only these three view properties trigger a recompute; changes to any other view
			// property leave CellHeight as it is.
			if (e.Property == Scheduling.SchedulerViewBase.GroupSeparatorSizeProperty ||
				e.Property == Scheduling.SchedulerViewBase.ResourcesPerPageProperty ||
				e.Property == Scheduling.Internal.OneMonthView.MonthCountProperty)
				UpdateCellHeight();
		}
		void UpdateCellHeight() {
			// NaN marks an unknown height. Example: before the template's presenter is laid out,
			// ScrollAreaHeight is 0 and CellHeight stays NaN rather than becoming 0.
			if (View == null || View.Scheduler == null || VisualData == null || ScrollAreaHeight == 0) {
				CellHeight = Double.NaN;
				return;
			}
			// View and its Scheduler are checked above, so CalculateCellHeight dereferences them
			// without further checks.
			CellHeight = CalculateCellHeight();
		}
		/// <summary>
		/// Divides the scroll-area height by the week count of the visible interval, its day count over 7.0.
		/// For example, a 700-pixel area over a 35-day interval gives 700 / (35 / 7) = 140. The
		/// division is done in double, so a zero-day interval yields infinity and throws no
		/// exception.
		/// </summary>
		double CalculateCellHeight() {
			return ScrollAreaHeight / (View.Scheduler.InnerVisibleIntervals.Interval.InnerDuration.Days / 7.0);
		}
	}
}
