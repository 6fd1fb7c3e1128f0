/*
 * Base panel for scheduler decoration layers that lays out a grid of Rows by Columns cells and
 * scrolls it vertically in whole rows. During measure it sets the vertical extent to Rows and the
 * viewport to the number of minimum-height rows that fit, then copies these settings into a
 * CellsGridCalculator; arrange runs the calculator again for the final size. Decoration info is
 * looked up lazily by walking up the visual tree to a day-group or timeline data context, and it
 * stays cached until the data context changes. A scheduler provider created on Loaded and disposed
 * on Unloaded reports brush-provider changes to the abstract
 * OnSchedulerActualBrushProviderChanged.
 */
namespace DevExpress.Garsator.Scheduling.Panels {
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using DevExpress.Mvvm.UI;
	using DevExpress.Mvvm.UI.Native;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Scheduling.Adorners;
	using DevExpress.Garsator.Scheduling.Visual;
	using DevExpress.Garsator.Scheduling.VisualData;
	using DevExpress.Mvvm.Native;

	public abstract partial class DecorationScrollPanelBase : ItemsScrollPanel<FrameworkElement>, INotifyDependencyPropertyChanged {
		public static readonly DependencyProperty ColumnsProperty;
		public static readonly DependencyProperty RowsProperty;
		public static readonly DependencyProperty ItemMinSizeProperty;
		public static readonly DependencyProperty AutoSizeProperty;
		public static readonly DependencyProperty AutoSizeMaxViewPortProperty;
		public static readonly DependencyProperty ScrollOffsetProperty;
		public static readonly DependencyProperty AllowScrollProperty;
		public int Columns {
			get { return (int)GetValue(ColumnsProperty); }
			set { SetValue(ColumnsProperty, value); }
		}
		public int Rows {
			get { return (int)GetValue(RowsProperty); }
			set { SetValue(RowsProperty, value); }
		}
		public double ItemMinSize {
			get { return (double)GetValue(ItemMinSizeProperty); }
			set { SetValue(ItemMinSizeProperty, value); }
		}
		public bool AutoSize {
			get { return (bool)GetValue(AutoSizeProperty); }
			set { SetValue(AutoSizeProperty, value); }
		}
		public double AutoSizeMaxViewPort {
			get { return (double)GetValue(AutoSizeMaxViewPortProperty); }
			set { SetValue(AutoSizeMaxViewPortProperty, value); }
		}
		public double ScrollOffset {
			get { return (double)GetValue(ScrollOffsetProperty); }
			set { SetValue(ScrollOffsetProperty, value); }
		}
		public bool AllowScroll {
			get { return (bool)GetValue(AllowScrollProperty); }
			set { SetValue(AllowScrollProperty, value); }
		}
		/// <summary>
		/// Columns, Rows, ItemMinSize, AutoSize and AutoSizeMaxViewPort are registered with
		/// AffectsMeasure, so changing any of them remeasures the panel. ScrollOffset instead
		/// forwards its value to VScrollInfo.Offset through a callback, and AllowScroll is
		/// registered without flags. Columns and Rows both default to 1.
		/// </summary>
		static DecorationScrollPanelBase() {
			DependencyPropertyRegistrator<DecorationScrollPanelBase>.New()
				.OverrideMetadata(OrientationProperty, DefaultValues.ItemsContainerPanel.Orientation)
				.Register(x => x.ItemMinSize, out ItemMinSizeProperty, DefaultValues.ItemsContainerPanel.ItemMinSize, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(x => x.AutoSize, out AutoSizeProperty, DefaultValues.ItemsContainerPanel.AutoSize, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(x => x.AutoSizeMaxViewPort, out AutoSizeMaxViewPortProperty, 0.0, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(x => x.ScrollOffset, out ScrollOffsetProperty, DefaultValues.ItemsContainerPanel.ScrollOffset,
					(x, oldValue, newValue) => x.OnScrollOffsetChanged(oldValue, newValue))
				.Register(x => x.Columns, out ColumnsProperty, 1, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(x => x.Rows, out RowsProperty, 1, FrameworkPropertyMetadataOptions.AffectsMeasure)
				.Register(x => x.AllowScroll, out AllowScrollProperty, true);
		}
		#region Visual Tree
		/// <summary>
		/// Exists only between Loaded and Unloaded and holds the binding to the scheduler's
		/// ActualBrushProvider.
		/// </summary>
		SchedulerProvider<DecorationScrollPanelBase> schedulerProvider;
		/// <summary>
		/// Cache filled by FindDecorationInfo and reset to null on every DataContextChanged.
		/// </summary>
		DevExpress.Garsator.Scheduling.VisualData.ViewDecorationInfo decorationInfo;
		/// <summary>
		/// The calculator is created through a virtual factory before any measure runs, because
		/// CellsInfo and all layout code read from it.
		/// </summary>
		protected DecorationScrollPanelBase() {
			CellsCalculator = CreateCellsGridCalculator();
			DataContextChanged += OnDataContextChanged;
			Loaded += OnLoaded;
			Unloaded += OnUnloaded;
		}
		internal virtual CellsGridCalculator CreateCellsGridCalculator() {
			return new CellsGridCalculator();
		}
		/// <summary>
		/// An Unloaded event can arrive while the element still reports IsLoaded, and in that case
		/// the provider is kept.
		/// </summary>
		void OnUnloaded(object sender, RoutedEventArgs e) {
			if(IsLoaded) {
				return;
			}
			schedulerProvider?.Dispose();
			schedulerProvider = null;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			if(!IsLoaded) {
				return;
			}
			// Any earlier provider is disposed first so that repeated Loaded events do not leave
			// two live subscriptions.
			schedulerProvider?.Dispose();
			// Whenever the attached scheduler's ActualBrushProvider changes, the binding calls
			// OnSchedulerActualBrushProviderChanged.
			schedulerProvider = new SchedulerProvider<DecorationScrollPanelBase>(this, s => s.BindOneWay((string)null, new[] { SchedulerControl.ActualBrushProviderProperty.Name }, (x, v) => {
				OnSchedulerActualBrushProviderChanged();
			}, null, true));
		}
		/// <summary>
		/// Clearing the cache makes the next CreateCellsLayout search the tree again, and the
		/// derived panel is told to refresh for the new context.
		/// </summary>
		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			decorationInfo = null;
			OnSchedulerActualBrushProviderChanged();
		}
		/// <summary>
		/// The accessors are empty, so handlers added to this event are dropped and never called.
		/// </summary>
		event DependencyPropertyChangedEventHandler INotifyDependencyPropertyChanged.DependencyPropertyChanged {
			add { }
			remove { }
		}
		#endregion
		#region Size
		/// <summary>
		/// The viewport and the cell layout depend on orientation, so measure and arrange are both
		/// invalidated.
		/// </summary>
		protected override void OnOrientationChanged(Orientation oldValue, Orientation newValue) {
			base.OnOrientationChanged(oldValue, newValue);
			InvalidateMeasure();
			InvalidateArrange();
		}
		/// <summary>
		/// The vertical offset moves the visible rows, so the layout is redone.
		/// </summary>
		protected override void OnVOffsetChanged(double oldValue, double newValue) {
			base.OnVOffsetChanged(oldValue, newValue);
			InvalidateMeasure();
			InvalidateArrange();
		}
		#endregion
		#region Cells Info
		/// <summary>
		/// Returns null when neither this element nor any of its ancestors supplies decoration
		/// info. Otherwise it builds the layout from the current CellsInfo, which is only up to
		/// date after a measure or arrange has run the calculator.
		/// </summary>
		internal DevExpress.Garsator.Scheduling.VisualData.CellsLayoutInfo CreateCellsLayout() {
			DevExpress.Garsator.Scheduling.VisualData.ViewDecorationInfo info = FindDecorationInfo();
			if(info == null)
				return null;
			return info.CreateCellsLayout(CellsInfo);
		}
		/// <summary>
		/// At each element the DataContext is checked as a DayGroupViewModel, then as a
		/// TimelineViewVisualDataBase or a TimelineView whose VisualData is one, so a timeline
		/// match on the same element wins. The walk stops at the first non-null info or at the
		/// root. A null result is not cached, so the search repeats on the next call.
		/// </summary>
		DevExpress.Garsator.Scheduling.VisualData.ViewDecorationInfo FindDecorationInfo() {
			if(decorationInfo != null)
				return decorationInfo;
			FrameworkElement fe = this;
			do {
				var dgViewModel = fe.DataContext as DevExpress.Garsator.Scheduling.VisualData.DayGroupViewModel;
				if(dgViewModel != null)
					decorationInfo = dgViewModel.DecorationInfo;
				var timelineView = fe.DataContext as TimelineView;
				var timelineViewVisualData = (fe.DataContext as TimelineViewVisualDataBase) ?? (timelineView?.VisualData as TimelineViewVisualDataBase);
				if (timelineViewVisualData != null)
					decorationInfo = timelineViewVisualData.DecorationInfo;
				// Moves to the nearest FrameworkElement above the visual parent.
				fe = DevExpress.Garsator.Core.Native.LayoutHelper.FindParentObject<FrameworkElement>(VisualTreeHelper.GetParent(fe));
			}
			while(decorationInfo == null && fe != null);
			return decorationInfo;
		}
		protected internal CellsGridInfo CellsInfo {
			get { return CellsCalculator.CellsInfo; }
		}
		/// <summary>
		/// Scrolling logic always works on vertical rows, whatever Orientation is set.
		/// </summary>
		protected override Orientation LogicalOrientation {
			get { return Orientation.Vertical; }
		}
		/// <summary>
		/// Null when no scheduler is attached to this element.
		/// </summary>
		protected internal DevExpress.Garsator.Scheduling.Common.IBrushProvider BrushProvider {
			get {
				var control = SchedulerControl.GetScheduler(this);
				return control?.ActualBrushProvider;
			}
		}
		protected abstract void OnSchedulerActualBrushProviderChanged();
		#endregion
		#region VScroll
		/// <summary>
		/// Example: with a height of 300 and a scaled ItemMinSize of 50, the viewport is 6 rows.
		/// With Rows set to 4 it is clamped to an extent of 4, and if AllowScroll, AutoSize and an
		/// AutoSizeMaxViewPort of 3 all apply, the result is 3. A NaN result, such as 0/0, becomes
		/// 0.
		/// </summary>
		void CalculateViewport(Size size) {
			double viewport = size.Height / RotatablePanelBase.StretchHelper.GetScaledSize(ItemMinSize);
			VScrollInfo.Viewport = double.IsNaN(viewport) ? 0 : viewport;
			VScrollInfo.Viewport = Math.Min(VScrollInfo.Viewport, VScrollInfo.Extent);
			if(AllowScroll && AutoSize && AutoSizeMaxViewPort > 0)
				VScrollInfo.Viewport = Math.Min(AutoSizeMaxViewPort, VScrollInfo.Viewport);
		}
		/// <summary>
		/// The extent is counted in rows, not pixels.
		/// </summary>
		void CalculateExtent() {
			VScrollInfo.Extent = Rows;
		}
		void OnScrollOffsetChanged(double oldValue, double newValue) {
			VScrollInfo.Offset = newValue;
		}
		#endregion
		#region Arrange
		/// <summary>
		/// Recomputes the cells for the arranged size and claims the whole rectangle.
		/// </summary>
		protected override Rect ArrangeOverrideCore(Rect avRect) {
			CellsCalculator.Update(avRect.Size);
			return avRect;
		}
		#endregion
		#region MinMeasureContentExtent
		internal CellsGridCalculator CellsCalculator { get; }
		/// <summary>
		/// The visible area in panel coordinates. Its top is the pixel offset of the row at the
		/// scroll offset, or 0 when scrolling is off.
		/// </summary>
		protected internal virtual Rect ViewPort {
			get { return new Rect(0, AllowScroll ? CellsInfo.GetRowOffset(VScrollInfo.Offset) : 0, RenderSize.Width, RenderSize.Height); }
		}
		/// <summary>
		/// Deliberately a no-op. Remeasuring is driven by the AffectsMeasure properties and by
		/// explicit InvalidateMeasure calls.
		/// </summary>
		protected override void InvalidateMeasureInternal() { }
		/// <summary>
		/// The order matters. The extent is set before the viewport because the viewport is clamped
		/// to it, and the viewport is set before UpdateCellsInfo because MaxVerticalViewPort reads
		/// it. The viewport uses the size returned by the base class, while the cells use the
		/// original avSize.
		/// </summary>
		protected override Size BeforeMeasureOverride(Size avSize) {
			var size = base.BeforeMeasureOverride(avSize);
			CalculateExtent();
			CalculateViewport(size);
			InvalidateScrollInfo();
			UpdateCellsInfo(avSize);
			return size;
		}
		protected override Size AfterMeasureOverride(Size avSize) {
			var size = base.AfterMeasureOverride(avSize);
			return RotatablePanelBase.ValidateMeasureSize(size);
		}
		/// <summary>
		/// Horizontal auto-size and minimum width are fixed off, while vertical auto-size follows
		/// AutoSize. The vertical viewport cap applies only when AutoSizeMaxViewPort is positive,
		/// and it then takes the already clamped viewport. Derived panels can override this method
		/// to adjust the settings.
		/// </summary>
		protected virtual void UpdateCellsInfo(Size avSize) {
			CellsCalculator.Rows = Rows;
			CellsCalculator.Columns = Columns;
			CellsCalculator.HorizontalAutoSize = false;
			CellsCalculator.VerticalAutoSize = AutoSize;
			CellsCalculator.MinItemHeight = RotatablePanelBase.StretchHelper.GetScaledSize(ItemMinSize);
			CellsCalculator.MinItemWidth = 0;
			CellsCalculator.MaxHorizontalViewPort = 0;
			CellsCalculator.MaxVerticalViewPort = AutoSizeMaxViewPort > 0 ? VScrollInfo.Viewport : 0;
			CellsCalculator.Update(avSize);
		}
		#endregion
	}
}
