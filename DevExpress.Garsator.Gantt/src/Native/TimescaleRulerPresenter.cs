/*
 * Draws Gantt timescale rulers and stacks them as rows. A TimescaleItemsControl creates one
 * TimescaleRulerControl per timescale item and binds it to the item and to the parent
 * TimescaleControl's StartDate. TimescaleRulerPresenter draws a tick and a caption for each
 * interval between StartDate and the date at its right edge, getting screen offsets from the
 * active GanttView. TimescaleItemsPanel stacks the rows vertically and stretches them to fill the
 * height it is given.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Gantt.Native {
	public class TimescaleRulerPresenter : FrameworkElement {
		public static readonly DependencyProperty TimescaleProperty;
		public static readonly DependencyProperty StartDateProperty;
		public static readonly DependencyProperty TextAlignmentProperty;
		public static readonly DependencyProperty TextMarginProperty;
		public static readonly DependencyProperty ShowTicksProperty;
		public static readonly DependencyProperty TickBrushProperty;
		public static readonly DependencyProperty TickWidthProperty;
		public static readonly DependencyProperty TickHeightProperty;
		/// <summary>
		/// Timescale, StartDate, TextAlignment, TextMargin and ShowTicks reuse the property
		/// identities of TimescaleRulerControl and TimescaleControl. TickBrush and TickWidth also
		/// drop the cached pen, so the next render builds a pen from the new values.
		/// </summary>
		static TimescaleRulerPresenter() {
			var dProp = DependencyPropertyRegistrator<TimescaleRulerPresenter>.New()
				.AddOwner(x => x.Timescale, out TimescaleProperty, TimescaleRulerControl.TimescaleProperty, (TimescaleRuler)null, FrameworkPropertyMetadataOptions.AffectsRender)
				.AddOwner(x => x.StartDate, out StartDateProperty, TimescaleControl.StartDateProperty, default(DateTime), FrameworkPropertyMetadataOptions.AffectsRender)
				.AddOwner(x => x.TextAlignment, out TextAlignmentProperty, TimescaleRulerControl.TextAlignmentProperty, TextAlignment.Left, FrameworkPropertyMetadataOptions.AffectsRender)
				.AddOwner(x => x.TextMargin, out TextMarginProperty, TimescaleRulerControl.TextMarginProperty, default(Thickness), FrameworkPropertyMetadataOptions.AffectsMeasure)
				.AddOwner(x => x.ShowTicks, out ShowTicksProperty, TimescaleRulerControl.ShowTicksProperty, true, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.TickBrush, out TickBrushProperty, default(Brush), x => { x.InvalidateTickPen(); }, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.TickWidth, out TickWidthProperty, default(int), x => { x.InvalidateTickPen(); }, FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.TickHeight, out TickHeightProperty, default(double), FrameworkPropertyMetadataOptions.AffectsRender);
			// Only a GanttView is kept; any other view leaves the field null, and OnRender then
			// draws nothing.
			dProp.OverrideMetadata(DevExpress.Garsator.Grid.DataControlBase.ActiveViewProperty, default(DevExpress.Garsator.Grid.DataViewBase), (x, oldValue, newValue) => { x.view = newValue as GanttView; }, FrameworkPropertyMetadataOptions.AffectsRender);
			FormattedTextCache.Register<TimescaleRulerPresenter>(DependencyPropertyRegistrator<TimescaleRulerPresenter>.New(), x => { x.textCache.Invalidate(); });
		}
		GanttView view;
		readonly FormattedTextCache textCache;
		public TimescaleRuler Timescale {
			get { return (TimescaleRuler)GetValue(TimescaleProperty); }
			set { SetValue(TimescaleProperty, value); }
		}
		public DateTime StartDate {
			get { return (DateTime)GetValue(StartDateProperty); }
			set { SetValue(StartDateProperty, value); }
		}
		public TextAlignment TextAlignment {
			get { return (TextAlignment)GetValue(TextAlignmentProperty); }
			set { SetValue(TextAlignmentProperty, value); }
		}
		public Thickness TextMargin {
			get { return (Thickness)GetValue(TextMarginProperty); }
			set { SetValue(TextMarginProperty, value); }
		}
		public bool ShowTicks {
			get { return (bool)GetValue(ShowTicksProperty); }
			set { SetValue(ShowTicksProperty, value); }
		}
		public Brush TickBrush {
			get { return (Brush)GetValue(TickBrushProperty); }
			set { SetValue(TickBrushProperty, value); }
		}
		public int TickWidth {
			get { return (int)GetValue(TickWidthProperty); }
			set { SetValue(TickWidthProperty, value); }
		}
		public double TickHeight {
			get { return (double)GetValue(TickHeightProperty); }
			set { SetValue(TickHeightProperty, value); }
		}
		Pen pen;
		/// <summary>
		/// Built lazily from TickBrush and TickWidth and frozen when possible; InvalidateTickPen
		/// clears it so it is rebuilt on the next access.
		/// </summary>
		public Pen Pen {
			get {
				if(pen == null) {
					pen = new Pen(TickBrush, TickWidth);
					if(pen.CanFreeze)
						pen.Freeze();
				}
				return pen;
			}
		}
		public TimescaleRulerPresenter() {
			textCache = new FormattedTextCache(this);
		}
		/// <summary>
		/// The height comes from a fixed sample string plus the vertical margins, so every ruler
		/// row has the same height whatever its captions are. Width is 0, so the ruler takes
		/// whatever width its parent arranges.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			var ft = textCache.Get("Wg");
			return new Size(0, ft.Height + TextMargin.Top + TextMargin.Bottom);
		}
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			if(view == null)
				return;
			var margin = TextMargin;
			var hMargin = margin.Left + margin.Right;
			var maxTextHeight = Math.Max(0, ActualHeight - margin.Top - margin.Bottom);
			var pen = ShowTicks ? Pen : null;
			// This moves odd-width pens by half a pixel so the line covers whole pixels. For
			// example, TickWidth 1 gives a 0.5 shift and TickWidth 2 gives 0.
			var penCorrection = ShowTicks ? (pen.Thickness % 2) / 2 : 0;
			var startDate = StartDate;
			// The visible date range runs from StartDate to the date that falls at ActualWidth.
			// The timescale's intervals are computed only over that range.
			var endDate = CalculateEndDate(ActualWidth);
			var visibleIntervals = TimescaleCalculator.CalculateTimescaleRanges(view, Timescale, new DateTimeRange(startDate, endDate));
			foreach(var visibleInterval in visibleIntervals) {
				double intervalStartOffset = CalcRangeWidth(new DateTimeRange(startDate, visibleInterval.Start));
				double intervalWidth = CalcRangeWidth(visibleInterval);
				// The interval that starts at or before the left edge gets no tick.
				if(visibleInterval.Start > StartDate) {
					var tickPosition = DpiUtils.RoundToDpi(intervalStartOffset, MidpointRounding.ToEven) + penCorrection;
					drawingContext.DrawLine(pen, new Point(tickPosition, ActualHeight - TickHeight), new Point(tickPosition, ActualHeight));
				}
				var availableWidth = intervalWidth - hMargin;
				var text = Timescale.GetDisplayText(visibleInterval);
				// The cached FormattedText object can be reused, so alignment, height and width
				// are set again on every pass.
				var ft = textCache.Get(text);
				// An interval narrower than its shortest possible caption keeps its tick but shows
				// no text.
				if(availableWidth < ft.MinWidth)
					continue;
				ft.SetTextAlignment(TextAlignment);
				ft.SetMaxTextHeight(maxTextHeight);
				// The interval starts left of the view. The caption stays at the left edge while
				// it fits in the visible part, and once that part is too narrow it slides left so
				// it ends at the interval's end. Example: offset -50 and availableWidth 100 give a
				// visible end of 50. A 30-wide text is drawn at 0 with width 50, while an 80-wide
				// text is drawn at -30.
				if(intervalStartOffset < 0) {
					double rangeEndScreenOffset = availableWidth + intervalStartOffset;
					availableWidth = Math.Max(ft.Width, rangeEndScreenOffset);
					intervalStartOffset = Math.Min(0, rangeEndScreenOffset - ft.Width);
				} else if(intervalStartOffset + intervalWidth >= ActualWidth)
					availableWidth = Math.Max(ft.Width, ActualWidth - intervalStartOffset);
				// The text width never exceeds the ruler width.
				ft.SetMaxTextWidth(Math.Min(availableWidth, ActualWidth));
				DrawText(drawingContext, ft,
					new Point(margin.Left + intervalStartOffset, (ActualHeight - ft.Height) / 2));
			}
		}
		/// <summary>
		/// For right-to-left text, the drawing is mirrored horizontally around MaxTextWidth and X
		/// is negated, so the text's origin maps to X + MaxTextWidth. The pushed transform is
		/// popped right after drawing.
		/// </summary>
		static void DrawText(DrawingContext drawingContext, FormattedText formattedText, Point point) {
			MatrixTransform scaleMatrixTransform = null;
			if(formattedText.FlowDirection == FlowDirection.RightToLeft) {
				scaleMatrixTransform = new MatrixTransform(-1, 0, 0, 1, formattedText.MaxTextWidth, 0);
				point = new Point(-point.X, point.Y);
				drawingContext.PushTransform(scaleMatrixTransform);
			}
			drawingContext.DrawText(formattedText, point);
			if(scaleMatrixTransform != null)
				drawingContext.Pop();
		}
		void InvalidateTickPen() {
			pen = null;
		}
		/// <summary>
		/// The width comes from the view's screen offsets for the range, so the view's
		/// date-to-pixel mapping decides the result.
		/// </summary>
		double CalcRangeWidth(DateTimeRange range) {
			if(view == null)
				return range.GetRangeWidth(Scale);
			var offsets = view.DateTimeRangeToScreenOffsets(range);
			return offsets.Delta();
		}
		/// <summary>
		/// ActualWidth is turned into a duration through the controller's Scale, and the view then
		/// adds that duration to StartDate.
		/// </summary>
		DateTime CalculateEndDate(double actualWidth) {
			var delta = Scale.MultiplyExact(actualWidth);
			if(view == null)
				return StartDate + delta;
			return view.AddDuration(StartDate, delta, true);
		}
		TimeSpan Scale { get { return view.TimescaleController.Scale; } }
	}
	/// <summary>
	/// Under an unbounded width, reports zero width while keeping the measured height, so the
	/// border does not push out an unconstrained parent.
	/// </summary>
	public class GanttSummaryTaskBracketBorder : Core.DXBorder {
		protected override Size MeasureOverride(Size availableSize) {
			var size = base.MeasureOverride(availableSize);
			return double.IsInfinity(availableSize.Width) ? new Size(0.0, size.Height) : size;
		}
	}
	public class TimescaleItemsControl : ItemsControl {
		/// <summary>
		/// Each container's Timescale binds to its own DataContext, which is the item, and its
		/// StartDate binds to the TimescaleControl that templates this ItemsControl.
		/// </summary>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			var gantt = TemplatedParent as TimescaleControl;
			base.PrepareContainerForItemOverride(element, item);
			var container = element as TimescaleRulerControl;
			container.SetBinding(TimescaleRulerControl.TimescaleProperty, new Binding("DataContext") { Source = container });
			if(container == null)
				return;
			container.SetBinding(TimescaleRulerControl.StartDateProperty, new Binding("StartDate") { Source = gantt });
		}
		/// <summary>
		/// Removes both bindings set in PrepareContainerForItemOverride before the container is
		/// cleared or reused.
		/// </summary>
		protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
			BindingOperations.ClearBinding(element, TimescaleRulerControl.StartDateProperty);
			BindingOperations.ClearBinding(element, TimescaleRulerControl.TimescaleProperty);
			base.ClearContainerForItemOverride(element, item);
		}
		protected override DependencyObject GetContainerForItemOverride() {
			return new TimescaleRulerControl();
		}
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is TimescaleRulerControl;
		}
	}
	public class TimescaleItemsPanel : Panel {
		/// <summary>
		/// Children stack vertically: the desired width is the widest child and the height is the
		/// sum of all children.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			return Children
				.Cast<UIElement>()
				.Aggregate(new Size(), (size, child) => {
					child.Measure(availableSize);
					return new Size(
						Math.Max(size.Width, child.DesiredSize.Width),
						size.Height + child.DesiredSize.Height);
				});
		}
		/// <summary>
		/// The total height is the larger of the children's sum and finalSize.Height, so rows may
		/// grow but never shrink. If the children total zero height, the scale is 0.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			double commonHeight = Children.Cast<UIElement>().Sum(x => x.DesiredSize.Height);
			double maxHeight = Math.Max(commonHeight, finalSize.Height);
			double scale = commonHeight > double.Epsilon ? maxHeight / commonHeight : 0;
			return new Size(
				finalSize.Width,
				Children
					.Cast<UIElement>()
					.Aggregate(new { Height = 0.0, Index = 0 }, (aggregate, child) => {
						// Every row but the last gets its scaled height rounded to the DPI, and
						// the last takes the remainder so the rows fill the total exactly.
						// Example: rows of 20 and 20 in a height of 50 give a scale of 1.25, so
						// the first row is 25 and the last is 50 - 25 = 25.
						var height = aggregate.Index == Children.Count - 1
							? maxHeight - aggregate.Height
							: DpiUtils.RoundToDpi(child.DesiredSize.Height * scale, MidpointRounding.ToEven);
						child.Arrange(new Rect(0, aggregate.Height, finalSize.Width, height));
						return new { Height = aggregate.Height + height, Index = aggregate.Index + 1 };
					}).Height
				);
		}
	}
}
