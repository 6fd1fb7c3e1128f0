/*
 * Draws Gantt dependency connectors as a polyline that ends in a filled triangular arrowhead. The
 * base class caches a pen built from the stroke properties. On render it asks the subclass for
 * screen points and builds one geometry: the line stops at the arrow's base and the arrow is a
 * separate filled figure. Guidelines then snap horizontal and vertical runs to pixels. The derived
 * connector maps its begin and end attachment points to display space. It draws a wide transparent
 * hit-area stroke, then a shadow without the arrow, then the line. Changes to its points, mapping
 * or margins make the owning items control reroute it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using DevExpress.Mvvm.Gantt;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Data;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt.Native;
namespace DevExpress.Garsator.Gantt {
	public abstract class GanttConnectorBase : FrameworkElement {
		/// <summary>
		/// Point in unit arrow space where the line joins the arrow: the midpoint of the triangle's
		/// base.
		/// </summary>
		private static readonly Point ArrowEnter;
		/// <summary>
		/// Unit triangle with its tip at the origin, pointing along +X, and its base at x = -1
		/// spanning y -0.5 to 0.5. ArrowSize.Width scales it to the arrow's length and
		/// ArrowSize.Height to its base width.
		/// </summary>
		private static readonly IEnumerable<Point> ArrowTemplate;
		#region static
		static GanttConnectorBase() {
			ArrowEnter = new Point(-1, 0);
			ArrowTemplate = Array.AsReadOnly(new Point[]{ new Point(-1, -0.5), new Point(0, 0), new Point(-1, 0.5) });
			// Any change to the stroke properties, or to UseLayoutRounding, goes through
			// InvalidatePen, which drops the cached pen and redraws. UseLayoutRounding is included
			// because CreatePen rounds the thickness only while it is on.
			DependencyPropertyRegistrator<GanttConnectorBase>.New()
				.OverrideDefaultStyleKey()
				.AddOwner(x => x.Stroke, out StrokeProperty, Shape.StrokeProperty, (Brush)null, x => x.InvalidatePen())
				.AddOwner(x => x.StrokeThickness, out StrokeThicknessProperty, Shape.StrokeThicknessProperty, 0d, x => x.InvalidatePen())
				.AddOwner(x => x.StrokeDashArray, out StrokeDashArrayProperty, Shape.StrokeDashArrayProperty, null, x => x.InvalidatePen())
				.AddOwner(x => x.StrokeDashOffset, out StrokeDashOffsetProperty, Shape.StrokeDashOffsetProperty, 0d, x => x.InvalidatePen())
				.Register(x => x.ArrowSize, out ArrowSizeProperty, default(Size), FrameworkPropertyMetadataOptions.AffectsRender)
				.OverrideMetadata(UseLayoutRoundingProperty, x => x.InvalidatePen())
				;
		}
		#region Stroke
		public static readonly DependencyProperty StrokeProperty;
		public Brush Stroke {
			get { return (Brush)GetValue(StrokeProperty); }
			set { SetValue(StrokeProperty, value); }
		}
		#endregion
		#region StrokeThickness
		public static readonly DependencyProperty StrokeThicknessProperty;
		public double StrokeThickness {
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}
		#endregion
		#region StrokeDashArray
		public static readonly DependencyProperty StrokeDashArrayProperty;
		public DoubleCollection StrokeDashArray {
			get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
			set { SetValue(StrokeDashArrayProperty, value); }
		}
		#endregion
		#region StrokeDashOffset
		public static readonly DependencyProperty StrokeDashOffsetProperty;
		public double StrokeDashOffset {
			get { return (double)GetValue(StrokeDashOffsetProperty); }
			set { SetValue(StrokeDashOffsetProperty, value); }
		}
		#endregion
		#region ArrowSize
		public static readonly DependencyProperty ArrowSizeProperty;
		public Size ArrowSize {
			get { return (Size)GetValue(ArrowSizeProperty); }
			set { SetValue(ArrowSizeProperty, value); }
		}
		#endregion
		/// <summary>
		/// Places the template at the last point, rotated by the angle between the last and
		/// second-to-last points; a single point gets angle 0. The matrix scales, then rotates,
		/// then translates. With ArrowSize (8,6), no rotation and an end at (100,50), the corners
		/// are (92,47), (100,50) and (92,53), and enter is (92,50).
		/// </summary>
		static IEnumerable<Point> GetArrowPoints(Point[] points, Size arrowSize, out Point enter) {
			Point point = points[points.Length - 1];
			double angle = points.Length >= 2 ? MathHelper.GetAngle(point, points[points.Length - 2]) : 0;
			var matrix = new Matrix();
			matrix.Scale(arrowSize.Width, arrowSize.Height);
			matrix.Rotate(angle);
			matrix.Translate(point.X, point.Y);
			enter = matrix.Transform(ArrowEnter);
			return ArrowTemplate.Select(matrix.Transform);
		}
		#endregion static
		#region Paint
		Pen pen;
		/// <summary>
		/// Built on first use and kept until InvalidatePen clears the field.
		/// </summary>
		Pen Pen { get { return pen ?? (pen = CreatePen(Stroke, StrokeThickness, StrokeDashArray, StrokeDashOffset)); } }
		internal void RenderCore(DrawingContext drawingContext) {
			var points = GetScreenPoints();
			// Fewer than two points draws nothing; CreateRenderGeometry needs a first point and a
			// last point.
			if(points != null && points.Length >= 2) {
				Size arrowSize = ArrowSize;
				DrawGeometry(drawingContext, CreateRenderGeometry(points, arrowSize), points, arrowSize, Pen);
			}
		}
		protected override void OnRender(DrawingContext drawingContext) { RenderCore(drawingContext); }
		internal virtual void DrawGeometry(DrawingContext drawingContext, Geometry geometry, Point[] drawingPoints, Size arrowSize, Pen pen) {
			// The guideline set is pushed only around this one draw, so snapping does not leak
			// into other drawing on the same context.
			drawingContext.PushGuidelineSet(CreateGuidelines(drawingPoints, pen.Thickness));
			drawingContext.DrawGeometry(Stroke, pen, geometry);
			drawingContext.Pop();
		}
		/// <summary>
		/// Adds guidelines along a segment's own direction. The first segment adds its start
		/// coordinate unshifted, and later segments add their start shifted by half the pen
		/// thickness. The last segment also adds its end coordinate, so both ends of the route are
		/// snapped.
		/// </summary>
		void AddGuidelines(List<double> guidelines, int pointIndex, int lastPointIndex, double correction, Func<int, double> getCoordinate) {
			if(pointIndex == 0) {
				guidelines.Add(getCoordinate(pointIndex));
				return;
			}
			guidelines.Add(getCoordinate(pointIndex) + correction);
			if(pointIndex == lastPointIndex) {
				guidelines.Add(getCoordinate(pointIndex + 1));
			}
		}
		/// <summary>
		/// A horizontal segment (equal Y) gets guidelines at Y minus and plus half the thickness,
		/// so both pen edges land on pixel boundaries. A vertical segment gets the same treatment
		/// in X. With thickness 2 and a horizontal run at Y = 10, that gives 9 and 11. Diagonal
		/// segments add nothing.
		/// </summary>
		GuidelineSet CreateGuidelines(Point[] sourcePoints, double penThickness) {
			double correction = penThickness / 2;
			List<double> xGuidelines = new List<double>();
			List<double> yGuidelines = new List<double>();
			// Index of the last segment's start point; with two points it is 0 and the loop runs
			// once.
			int lastIndex = sourcePoints.Length - 2;
			for(int i = 0; i <= lastIndex; i++) {
				if(sourcePoints[i].Y == sourcePoints[i + 1].Y) {
					yGuidelines.Add(sourcePoints[i].Y - correction);
					yGuidelines.Add(sourcePoints[i].Y + correction);
					AddGuidelines(xGuidelines, i, lastIndex, correction, x => sourcePoints[x].X);
				}
				if(sourcePoints[i].X == sourcePoints[i + 1].X) {
					xGuidelines.Add(sourcePoints[i].X - correction);
					xGuidelines.Add(sourcePoints[i].X + correction);
					AddGuidelines(yGuidelines, i, lastIndex, correction, x => sourcePoints[x].Y);
				}
			}
			var result = new GuidelineSet(xGuidelines.ToArray(), yGuidelines.ToArray());
			result.Freeze();
			return result;
		}
		/// <summary>
		/// The first figure is open and unfilled. It runs from the first point through the interior
		/// points to the arrow's enter point instead of the tip, so the stroke stops at the arrow's
		/// base. The arrow is a second, filled, closed figure. Passing drawArrow false yields the
		/// line alone, which is used for the shadow.
		/// </summary>
		internal StreamGeometry CreateRenderGeometry(Point[] points, Size arrowSize, bool drawArrow = true) {
			Point enter;
			var arrowPoints = GetArrowPoints(points, arrowSize, out enter);
			StreamGeometry streamGeometry = new StreamGeometry();
			using(StreamGeometryContext context = streamGeometry.Open()) {
				context.BeginFigure(points[0], false, false);
				// Capacity covers the interior points (Length - 2) plus the enter point.
				List<Point> pointsCollection = new List<Point>(points.Length - 1);
				pointsCollection.AddRange(points.Skip(1).Take(points.Length - 2));
				pointsCollection.Add(enter);
				// The corner radius comes from the subclass through GetCornerRadius.
				context.PolyLineTo(pointsCollection, true, false, GetCornerRadius(), points[0]);
				if(drawArrow) {
					var drawPoints = arrowPoints.ToList();
					context.BeginFigure(drawPoints[0], true, true);
					context.PolyLineTo(drawPoints.Skip(1).ToList(), false, true);
				}
				context.Close();
			}
			// Freezing the finished geometry makes it read-only and lets it be rendered without
			// change tracking.
			if(streamGeometry.CanFreeze)
				streamGeometry.Freeze();
			return streamGeometry;
		}
		internal Pen CreatePen(Brush stroke, double strokeThickness, DoubleCollection dashArray, double dashOffset) {
			// With layout rounding on, the thickness is snapped to device pixels so it matches the
			// DPI-rounded points.
			strokeThickness = UseLayoutRounding ? DpiUtils.RoundToDpi(strokeThickness) : strokeThickness;
			// Flat dash caps keep each dash exactly its dash-array length.
			Pen pen = new Pen(stroke, strokeThickness) { DashStyle = new DashStyle(dashArray, dashOffset) };
			pen.DashCap = PenLineCap.Flat;
			if(pen.CanFreeze)
				pen.Freeze();
			return pen;
		}
		/// <summary>
		/// Virtual so subclasses can also drop pens derived from the stroke properties.
		/// </summary>
		internal virtual void InvalidatePen() {
			pen = null;
			InvalidateVisual();
		}
		#endregion Paint
		internal abstract Point[] GetScreenPoints();
		internal abstract int GetCornerRadius();
	}
	/// <summary>
	/// Connector whose route comes from BeginPoint and EndPoint through LogicalToDisplay. It also
	/// acts as a logical parent for children added through ILogicalChildrenContainer.
	/// </summary>
	public class GanttConnector : GanttConnectorBase, ILogicalChildrenContainer {
		#region static
		/// <summary>
		/// BeginPoint, EndPoint and LogicalToDisplay affect measure and trigger a reroute.
		/// CornerRadius, LineMargin and MilestoneLineMargin are coerced to at least 0, so -3
		/// becomes 0. The margins also trigger a reroute and clear cached points.
		/// </summary>
		static GanttConnector() {
			DependencyPropertyRegistrator<GanttConnector>.New()
				.OverrideDefaultStyleKey()
				.Register(x => x.ShadowBrush, out ShadowBrushProperty, null, x => x.InvalidateShadowPen(), FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.ShadowThickness, out ShadowThicknessProperty, 0d, x => x.InvalidateShadowPen(), FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.BeginPoint, out BeginPointProperty, default(GanttAttachmentPoint), x => x.OnPointChanged(), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange)
				.Register(x => x.EndPoint, out EndPointProperty, default(GanttAttachmentPoint), x => x.OnPointChanged(), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange)
				.Register(x => x.LogicalToDisplay, out LogicalToDisplayProperty, null, x => x.OnLogicalToDisplayChanged(), FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure)
				.Register(x => x.Points, out PointsProperty, null, x => x.OnPointsChanged(), FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.PredecessorLinkType, out PredecessorLinkTypeProperty, default(PredecessorLinkType))
				.Register(x => x.CornerRadius, out CornerRadiusProperty, 0, (x, v) => Math.Max(0, v), FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.LineMargin, out LineMarginProperty, 0, x => x.OnLineMarginChanged(), (x, v) => Math.Max(0, v), FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.AffectsRender)
				.Register(x => x.MilestoneLineMargin, out MilestoneLineMarginProperty, 0, x => x.OnLineMarginChanged(), (x, v) => Math.Max(0, v), FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.AffectsRender)
				.RegisterReadOnly(x => x.IsHighlighted, out IsHighlightedPropertyKey, out IsHighlightedProperty, false, x => x.IsHighlightedChanged())
				.RegisterAttached((Visual x) => GetIsAttachmentTarget(x), out IsAttachmentTargetProperty, false)
				.OverrideMetadata(GridViewHitInfoBase.HitTestAcceptorProperty, new GanttConnectorHitTestAcceptor())
				.OverrideMetadata(GanttView.HitTestVisibilityProperty, GanttViewHitTestVisibility.RowTransparent)
			;
		}
		#endregion
		#region Content
		public object Content {
			// Null when the connector has no connector data.
			get { return this.GetConnectorData()?.Content; }
		}
		#endregion Content
		#region ShadowBrush
		public static readonly DependencyProperty ShadowBrushProperty;
		public Brush ShadowBrush {
			get { return (Brush)GetValue(ShadowBrushProperty); }
			set { SetValue(ShadowBrushProperty, value); }
		}
		#endregion
		#region ShadowThickness
		public static readonly DependencyProperty ShadowThicknessProperty;
		public double ShadowThickness {
			get { return (double)GetValue(ShadowThicknessProperty); }
			set { SetValue(ShadowThicknessProperty, value); }
		}
		#endregion
		#region Points
		public static readonly DependencyProperty BeginPointProperty;
		public GanttAttachmentPoint BeginPoint {
			get { return (GanttAttachmentPoint)GetValue(BeginPointProperty); }
			set { SetValue(BeginPointProperty, value); }
		}
		public static readonly DependencyProperty EndPointProperty;
		public GanttAttachmentPoint EndPoint {
			get { return (GanttAttachmentPoint)GetValue(EndPointProperty); }
			set { SetValue(EndPointProperty, value); }
		}
		public static readonly DependencyProperty LogicalToDisplayProperty;
		public LogicalToDisplay LogicalToDisplay {
			get { return (LogicalToDisplay)GetValue(LogicalToDisplayProperty); }
			set { SetValue(LogicalToDisplayProperty, value); }
		}
		protected override Size MeasureOverride(Size constraint) {
			base.MeasureOverride(constraint);
			// The desired size is the display-space result of mapping BeginPoint and EndPoint,
			// cast to Size. The base measure result is ignored.
			return (Size)LogicalToDisplay.ToDisplayPoint(BeginPoint, EndPoint);
		}
		internal override Point[] GetScreenPoints() {
			// Each point is DPI-rounded so the route and its guidelines fall on device pixels.
			return this.GetDisplayLocalPoints().Select(x=> x.RoundToDpi()).ToArray();
		}
		#endregion Points
		#region Points
		public static readonly DependencyProperty PointsProperty;
		/// <summary>
		/// Changes only invalidate rendering through AffectsRender; the change callback does
		/// nothing.
		/// </summary>
		public IEnumerable<GanttPointF> Points {
			get { return (IEnumerable<GanttPointF>)GetValue(PointsProperty); }
			set { SetValue(PointsProperty, value); }
		}
		#endregion Points
		#region PredecessorLinkType
		public static readonly DependencyProperty PredecessorLinkTypeProperty;
		public PredecessorLinkType PredecessorLinkType {
			get { return (PredecessorLinkType)GetValue(PredecessorLinkTypeProperty); }
			set { SetValue(PredecessorLinkTypeProperty, value); }
		}
		#endregion PredecessorLinkType
		#region CornerRadius
		public static readonly DependencyProperty CornerRadiusProperty;
		public int CornerRadius {
			get { return (int)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}
		#endregion
		#region LineMargin
		public static readonly DependencyProperty LineMarginProperty;
		public int LineMargin {
			get { return (int)GetValue(LineMarginProperty); }
			set { SetValue(LineMarginProperty, value); }
		}
		#endregion LineMarginProperty
		#region MilestoneLineMargin
		public static readonly DependencyProperty MilestoneLineMarginProperty;
		public int MilestoneLineMargin {
			get { return (int)GetValue(MilestoneLineMarginProperty); }
			set { SetValue(MilestoneLineMarginProperty, value); }
		}
		#endregion MilestoneLineMargin
		#region IsHighlighted
		[DPAccessModifier(MemberVisibility.Public, MemberVisibility.Public, SetterVisibility = MemberVisibility.Private, NonBrowsable = true)]
		public static readonly DependencyProperty IsHighlightedProperty;
		static readonly DependencyPropertyKey IsHighlightedPropertyKey;
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsHighlighted {
			get { return (bool)GetValue(IsHighlightedProperty); }
			// Settable only inside the assembly, through the read-only key.
			internal set { SetValue(IsHighlightedPropertyKey, value); }
		}
		/// <summary>
		/// Shows the thumb panel while highlighted; the panel is created by the factory passed in
		/// IsHighlightedChanged.
		/// </summary>
		readonly GanttAdornerContainer<GanttConnector, GanttConnectorThumbPanel> thumbsAdornerContainer;
		void IsHighlightedChanged() {
			thumbsAdornerContainer.UpdateVisibility(IsHighlighted, () => new GanttConnectorThumbPanel(this));
		}
		#endregion IsHighlighted
		#region IsAttachmentTarget
		/// <summary>
		/// Attached flag, false by default, that can be set on any Visual.
		/// </summary>
		public static readonly DependencyProperty IsAttachmentTargetProperty;
		public static bool GetIsAttachmentTarget(Visual d) { return (bool)d.GetValue(IsAttachmentTargetProperty); }
		public static void SetIsAttachmentTarget(Visual d, bool value) { d.SetValue(IsAttachmentTargetProperty, value); }
		#endregion
		/// <summary>
		/// Minimum width of the transparent stroke drawn under the line, so thin lines are easier
		/// to hit. A stroke of 1 gets a 5-wide background, and a stroke of 7 keeps 7.
		/// </summary>
		const double ComfortablePenThickness = 5;
		Pen backgroundPen;
		Pen BackgroundPen { get { return backgroundPen ?? (backgroundPen = CreatePen(Brushes.Transparent, Math.Max(StrokeThickness, ComfortablePenThickness), null, 0)); } }
		/// <summary>
		/// The background and shadow pens both derive from StrokeThickness, so they are dropped
		/// along with the main pen.
		/// </summary>
		internal override void InvalidatePen() {
			backgroundPen = null;
			InvalidateShadowPen();
			base.InvalidatePen();
		}
		Pen shadowPen;
		/// <summary>
		/// The shadow extends ShadowThickness past each edge of the line. For example, a stroke of
		/// 1 and a shadow of 2 give a width of 5.
		/// </summary>
		Pen ShadowPen { get { return shadowPen ?? (shadowPen = CreatePen(ShadowBrush, StrokeThickness + 2 * ShadowThickness, null, 0)); } }
		/// <summary>
		/// Does not request a redraw itself; the shadow properties are registered as AffectsRender,
		/// and InvalidatePen redraws through the base.
		/// </summary>
		void InvalidateShadowPen() { shadowPen = null; }
		public GanttConnector() {
			thumbsAdornerContainer = new GanttAdornerContainer<GanttConnector, GanttConnectorThumbPanel>(this);
		}
		/// <summary>
		/// Reading BackgroundPen in the condition fills the backgroundPen field before it is used.
		/// When the thicknesses match, the visible stroke already covers the hit area and the extra
		/// draw is skipped. The shadow, without an arrow, is drawn before the line so the line sits
		/// on top.
		/// </summary>
		internal override void DrawGeometry(DrawingContext drawingContext, Geometry geometry, Point[] drawingPoints, Size arrowSize, Pen pen) {
			if(pen.Thickness != BackgroundPen.Thickness)
				drawingContext.DrawGeometry(Brushes.Transparent, backgroundPen, geometry);
			StreamGeometry shadowGeometry = CreateRenderGeometry(drawingPoints, arrowSize, false);
			base.DrawGeometry(drawingContext, shadowGeometry, drawingPoints, arrowSize, ShadowPen);
			base.DrawGeometry(drawingContext, geometry, drawingPoints, arrowSize, pen);
		}
		void OnPointChanged() {
			InvalidateRoute();
		}
		void OnPointsChanged() { }
		/// <summary>
		/// Beyond rerouting, cached points in the connector data are cleared so the route is
		/// rebuilt with the new margin.
		/// </summary>
		void OnLineMarginChanged() {
			InvalidateRoute();
			this.GetConnectorData()?.ClearPoints();
		}
		void OnLogicalToDisplayChanged() {
			InvalidateRoute();
		}
		void InvalidateRoute() {
			// Null when this element is not an item container; the reroute is then skipped.
			GanttConnectorItemsControl itemsControl = (GanttConnectorItemsControl)ItemsControl.ItemsControlFromItemContainer(this);
			itemsControl?.InvalidateRoute(this);
		}
		protected override void OnMouseEnter(MouseEventArgs e) {
			base.OnMouseEnter(e);
			// Events of this type still run the base handling but are not reported to the view.
			if(e is GanttForUserOnlyEnterLeaveEventArgs) return;
			this.View()?.ConnectorMouseEnter(this);
		}
		protected override void OnMouseLeave(MouseEventArgs e) {
			base.OnMouseLeave(e);
			if(e is GanttForUserOnlyEnterLeaveEventArgs) return;
			this.View()?.ConnectorMouseLeave(this);
		}
		/// <summary>
		/// Exposes FrameworkElement's protected logical-child methods through the interface.
		/// </summary>
		void ILogicalChildrenContainer.AddLogicalChild(object child) {
			base.AddLogicalChild(child);
		}
		void ILogicalChildrenContainer.RemoveLogicalChild(object child) {
			base.RemoveLogicalChild(child);
		}
		internal override int GetCornerRadius() {
			return CornerRadius;
		}
	}
}
