/*
 * A WPF diagram element that draws a line between two points or attached items, with optional
 * arrowheads, a central text and up to four end labels. Most of its dependency properties pass
 * each change to the controller returned by Controller(), which computes route and geometry; the
 * element itself only paints. OnRender asks the controller for the shape, draws it with a reused
 * pen, copies the controller's content-bounds centre into TextPosition, then draws each non-empty
 * label over a background rectangle. The static constructor locks many inherited item properties
 * to fixed values, and a matching block of redeclared properties keeps them out of property grids
 * and serialization. Label text is measured and drawn through one FormattedTextCache per instance,
 * cleared through a callback registered in the static constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Diagram.Native;

namespace DevExpress.Garsator.Diagram {
	/// <summary>
	/// The template may supply a ScaleCanvas and a TextBlock; neither is required, because
	/// OnApplyTemplate reads the text part with an "as" cast that yields null when it is absent.
	/// </summary>
	[TemplatePart(Name = PART_ScaleCanvas, Type = typeof(ScaleCanvas))]
	[TemplatePart(Name = PART_Text, Type = typeof(TextBlock))]
	public class DiagramConnector : DiagramItem, IDiagramConnector, IDiagramItem {
		const string PART_ScaleCanvas = "PART_ScaleCanvas";
		/// <summary>
		/// The template child must be named "Text", not "PART_Text"; OnApplyTemplate looks it up by
		/// this constant.
		/// </summary>
		const string PART_Text = "Text";
		/// <summary>
		/// Reads the size from DiagramConnectorController so that the BeginArrowSize and
		/// EndArrowSize defaults below match the controller's. The static field initializers use
		/// it, so the controller's value must be available while this class's type initializer
		/// runs.
		/// </summary>
		internal static Size DefaultArrowSize {
			get { return DiagramConnectorController.DefaultArrowSize; }
		}
		/// <summary>
		/// Declared with new, so it hides a base member of the same name. It is not set by an
		/// initializer; the static constructor fills it through the out parameters of
		/// RegisterReadOnly, together with the key used by the private TextPosition setter.
		/// </summary>
		public new static readonly DependencyProperty TextPositionProperty;
		static readonly DependencyPropertyKey TextPositionPropertyKey;
		/// <summary>
		/// The last geometry taken from the controller during DrawShape, kept between renders.
		/// </summary>
		DevExpress.Diagram.Core.ShapeGeometry shape;
		/// <summary>
		/// The pen from the previous render. It is handed back to DiagramThemeHelper.GetPen on each
		/// render along with the current stroke settings.
		/// </summary>
		Pen pen;
		/// <summary>
		/// Set in OnApplyTemplate; stays null until a template is applied, or when the template has
		/// no child named "Text".
		/// </summary>
		TextBlock textBlock;
		/// <summary>
		/// Created once in the constructor and bound to this instance. DrawLabel and GetTextSize
		/// both read from it, so measured and drawn label text share one cache.
		/// </summary>
		readonly FormattedTextCache formattedTextCache;
		/// <summary>
		/// C# runs the static field initializers below before this body, so every Register call
		/// there has completed before FixPropertyValues and the registrator chain run.
		/// TextAlignment changes are redirected to invalidate content bounds.
		/// OverrideDefaultStyleKey gives the connector its own default style key instead of the
		/// base item's. The FormattedTextCache registration connects the cache's trigger properties
		/// to InvalidateCache.
		/// </summary>
		static DiagramConnector() {
			FixPropertyValues();
			var descriptor = DependencyPropertyRegistrator<DiagramConnector>.New()
				.OverrideMetadata(TextAlignmentProperty, x => x.Controller().InvalidateContentBounds())
				.RegisterReadOnly<Point>(x => x.TextPosition, out TextPositionPropertyKey, out TextPositionProperty)
				.OverrideDefaultStyleKey();
			HideAreSubordinatesVisibleProperty<DiagramConnector>();
			FormattedTextCache.Register(descriptor, x => x.InvalidateCache());
		}
		/// <summary>
		/// With a null default there is no begin arrowhead, while EndArrow defaults to Filled90, so
		/// a new connector shows an arrow at its end only. Each callback casts the sender to
		/// DiagramConnector before reaching the controller, which holds because the property is
		/// registered only on this type.
		/// </summary>
		public static readonly DependencyProperty BeginArrowProperty = DependencyProperty.Register("BeginArrow", typeof(ArrowDescription), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnAppearancePropertyChanged(); }));
		public static readonly DependencyProperty EndArrowProperty = DependencyProperty.Register("EndArrow", typeof(ArrowDescription), typeof(DiagramConnector), new PropertyMetadata(ArrowDescriptions.Filled90, (d, e) => { ((DiagramConnector)d).Controller().OnAppearancePropertyChanged(); }));
		/// <summary>
		/// Both arrow sizes share DefaultArrowSize. Any change, like a change to an arrow, goes to
		/// the controller's appearance handler.
		/// </summary>
		public static readonly DependencyProperty BeginArrowSizeProperty = DependencyProperty.Register("BeginArrowSize", typeof(Size), typeof(DiagramConnector), new PropertyMetadata(DefaultArrowSize, (d, e) => { ((DiagramConnector)d).Controller().OnAppearancePropertyChanged(); }));
		public static readonly DependencyProperty EndArrowSizeProperty = DependencyProperty.Register("EndArrowSize", typeof(Size), typeof(DiagramConnector), new PropertyMetadata(DefaultArrowSize, (d, e) => { ((DiagramConnector)d).Controller().OnAppearancePropertyChanged(); }));
		/// <summary>
		/// Defaults to RightAngle. A change goes to OnTypeChanged instead of the appearance
		/// handler, so the controller can react to a new routing type separately from visual-only
		/// changes.
		/// </summary>
		public static readonly DependencyProperty TypeProperty = DependencyProperty.Register("Type", typeof(ConnectorType), typeof(DiagramConnector), new PropertyMetadata(ConnectorType.RightAngle, (d, e) => { ((DiagramConnector)d).Controller().OnTypeChanged(); }));
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(string), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnContentChanged(); }));
		/// <summary>
		/// Each of the four label properties passes its own ConnectorLabelType, so the controller
		/// can tell which label changed. The type values match those DrawLabel later uses to read
		/// the text back.
		/// </summary>
		public static readonly DependencyProperty BeginLeftLabelProperty = DependencyProperty.Register("BeginLeftLabel", typeof(string), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnLabelChanged(ConnectorLabelType.BeginLeft); }));
		public static readonly DependencyProperty BeginRightLabelProperty = DependencyProperty.Register("BeginRightLabel", typeof(string), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnLabelChanged(ConnectorLabelType.BeginRight); }));
		public static readonly DependencyProperty EndLeftLabelProperty = DependencyProperty.Register("EndLeftLabel", typeof(string), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnLabelChanged(ConnectorLabelType.EndLeft); }));
		public static readonly DependencyProperty EndRightLabelProperty = DependencyProperty.Register("EndRightLabel", typeof(string), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnLabelChanged(ConnectorLabelType.EndRight); }));
		/// <summary>
		/// Two defaults per end: 12 for the arrow offset and 2 for the connector offset. All four
		/// offset properties call the same OnLabelOffsetChanged with no argument, so a change to
		/// any offset is reported the same way.
		/// </summary>
		public static readonly DependencyProperty BeginLabelArrowOffsetProperty = DependencyProperty.Register("BeginLabelArrowOffset", typeof(double), typeof(DiagramConnector), new PropertyMetadata(12d, (d, e) => { ((DiagramConnector)d).Controller().OnLabelOffsetChanged(); }));
		public static readonly DependencyProperty BeginLabelConnectorOffsetProperty = DependencyProperty.Register("BeginLabelConnectorOffset", typeof(double), typeof(DiagramConnector), new PropertyMetadata(2d, (d, e) => { ((DiagramConnector)d).Controller().OnLabelOffsetChanged(); }));
		public static readonly DependencyProperty EndLabelArrowOffsetProperty = DependencyProperty.Register("EndLabelArrowOffset", typeof(double), typeof(DiagramConnector), new PropertyMetadata(12d, (d, e) => { ((DiagramConnector)d).Controller().OnLabelOffsetChanged(); }));
		public static readonly DependencyProperty EndLabelConnectorOffsetProperty = DependencyProperty.Register("EndLabelConnectorOffset", typeof(double), typeof(DiagramConnector), new PropertyMetadata(2d, (d, e) => { ((DiagramConnector)d).Controller().OnLabelOffsetChanged(); }));
		/// <summary>
		/// Defaults to white. DrawLabel fills every label rectangle with this brush. The
		/// IDiagramConnector member further down converts it to and from the core brush type.
		/// </summary>
		public static readonly DependencyProperty ContentBackgroundProperty = DependencyProperty.Register("ContentBackground", typeof(Brush), typeof(DiagramConnector), new PropertyMetadata(Brushes.White, (d, e) => { ((DiagramConnector)d).Controller().OnContentBackgroundChanged(); }));
		/// <summary>
		/// The callback passes the old point and which end changed. The new value stays readable
		/// from the property itself, so the controller can compare the two positions.
		/// </summary>
		public static readonly DependencyProperty BeginPointProperty = DependencyProperty.Register("BeginPoint", typeof(Point), typeof(DiagramConnector), new PropertyMetadata(new Point(0, 0), (d, e) => { ((DiagramConnector)d).Controller().OnPointChanged((Point)e.OldValue, ConnectorPointType.Begin); }));
		public static readonly DependencyProperty EndPointProperty = DependencyProperty.Register("EndPoint", typeof(Point), typeof(DiagramConnector), new PropertyMetadata(new Point(0, 0), (d, e) => { ((DiagramConnector)d).Controller().OnPointChanged((Point)e.OldValue, ConnectorPointType.End); }));
		/// <summary>
		/// Typed as IDiagramItem, so any item that implements the interface can be attached. The
		/// callback gives the controller the previous item and the end it belonged to.
		/// </summary>
		public static readonly DependencyProperty BeginItemProperty = DependencyProperty.Register("BeginItem", typeof(IDiagramItem), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnItemChanged((IDiagramItem)e.OldValue, ConnectorPointType.Begin); }));
		public static readonly DependencyProperty EndItemProperty = DependencyProperty.Register("EndItem", typeof(IDiagramItem), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnItemChanged((IDiagramItem)e.OldValue, ConnectorPointType.End); }));
		/// <summary>
		/// The default is -1, which no zero-based index can equal. As with points and items, the
		/// old index and the end are passed on.
		/// </summary>
		public static readonly DependencyProperty BeginItemPointIndexProperty = DependencyProperty.Register("BeginItemPointIndex", typeof(int), typeof(DiagramConnector), new PropertyMetadata(-1, (d, e) => { ((DiagramConnector)d).Controller().OnItemPointIndexChanged((int)e.OldValue, ConnectorPointType.Begin); }));
		public static readonly DependencyProperty EndItemPointIndexProperty = DependencyProperty.Register("EndItemPointIndex", typeof(int), typeof(DiagramConnector), new PropertyMetadata(-1, (d, e) => { ((DiagramConnector)d).Controller().OnItemPointIndexChanged((int)e.OldValue, ConnectorPointType.End); }));
		/// <summary>
		/// The drag flags and both restriction properties notify interaction and selection
		/// commands. CanChangeRoute notifies interaction only, so toggling it does not refresh
		/// selection commands.
		/// </summary>
		public static readonly DependencyProperty CanDragBeginPointProperty = DependencyProperty.Register("CanDragBeginPoint", typeof(bool), typeof(DiagramConnector), new PropertyMetadata(true, (d, e) => { ((DiagramConnector)d).NotifyInteractionAndSelectionCommandsChanged(); }));
		public static readonly DependencyProperty CanDragEndPointProperty = DependencyProperty.Register("CanDragEndPoint", typeof(bool), typeof(DiagramConnector), new PropertyMetadata(true, (d, e) => { ((DiagramConnector)d).NotifyInteractionAndSelectionCommandsChanged(); }));
		public static readonly DependencyProperty CanChangeRouteProperty = DependencyProperty.Register("CanChangeRoute", typeof(bool), typeof(DiagramConnector), new PropertyMetadata(true, (d, e) => { ((DiagramConnector)d).NotifyInteractionChanged(); }));
		public static readonly DependencyProperty BeginPointRestrictionsProperty = DependencyProperty.Register("BeginPointRestrictions", typeof(ConnectorPointRestrictions), typeof(DiagramConnector), new PropertyMetadata(default(ConnectorPointRestrictions), (d, e) => { ((DiagramConnector)d).NotifyInteractionAndSelectionCommandsChanged(); }));
		public static readonly DependencyProperty EndPointRestrictionsProperty = DependencyProperty.Register("EndPointRestrictions", typeof(ConnectorPointRestrictions), typeof(DiagramConnector), new PropertyMetadata(default(ConnectorPointRestrictions), (d, e) => { ((DiagramConnector)d).NotifyInteractionAndSelectionCommandsChanged(); }));
		/// <summary>
		/// Defaults to null. Replacing the collection calls OnPointsChanged; this callback fires
		/// only when a new collection object is assigned.
		/// </summary>
		public static readonly DependencyProperty PointsProperty = DependencyProperty.Register("Points", typeof(DiagramPointCollection), typeof(DiagramConnector), new PropertyMetadata(null, (d, e) => { ((DiagramConnector)d).Controller().OnPointsChanged(); }));
		/// <summary>
		/// A read-only key. Only the private setters of ActualBeginPoint and ActualEndPoint can
		/// write it, and those are reached from outside through the explicit IDiagramConnector
		/// properties.
		/// </summary>
		static readonly DependencyPropertyKey ActualBeginPointPropertyKey = DependencyProperty.RegisterReadOnly("ActualBeginPoint", typeof(Point), typeof(DiagramConnector), new PropertyMetadata(default(Point)));
		public static readonly DependencyProperty ActualBeginPointProperty = ActualBeginPointPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey ActualEndPointPropertyKey = DependencyProperty.RegisterReadOnly("ActualEndPoint", typeof(Point), typeof(DiagramConnector), new PropertyMetadata(default(Point)));
		public static readonly DependencyProperty ActualEndPointProperty = ActualEndPointPropertyKey.DependencyProperty;
		/// <summary>
		/// Pins inherited item properties to fixed values: no rotation, no connector attachment to
		/// this item, no snapping, no connection points, no anchors, zero minimum size and padding,
		/// and a collapse button that is never shown. Each property pinned here is also redeclared
		/// in the hidden-properties region and named in GetHiddenProperties.
		/// </summary>
		static void FixPropertyValues() {
			DependencyPropertyRegistrator<DiagramConnector>.New()
				.FixPropertyValue(AngleProperty, 0.0)
				.FixPropertyValue(CanRotateProperty, false)
				.FixPropertyValue(CanAttachConnectorBeginPointProperty, false)
				.FixPropertyValue(CanAttachConnectorEndPointProperty, false)
				.FixPropertyValue(CanSnapToThisItemProperty, false)
				.FixPropertyValue(CanSnapToOtherItemsProperty, false)
				.FixPropertyValue(ConnectionPointsProperty, (DiagramPointCollection)null)
				.FixPropertyValue(AnchorsProperty, Sides.None)
				.FixPropertyValue(FrameworkElement.MinWidthProperty, 0.0)
				.FixPropertyValue(FrameworkElement.MinHeightProperty, 0.0)
				.FixPropertyValue(Control.PaddingProperty, default(Thickness))
				.FixPropertyValue(MoveWithSubordinatesProperty, false)
				.FixPropertyValue(CanHideSubordinatesProperty, false)
				.FixPropertyValue(CollapseButtonPositionProperty, default(Point))
				.FixPropertyValue(CollapseButtonOffsetProperty, default(Point))
				.FixPropertyValue(CollapseButtonHorizontalAlignmentProperty, Alignment.Center)
				.FixPropertyValue(CollapseButtonVerticalAlignmentProperty, Alignment.Center)
				.FixPropertyValue(CollapseButtonVisibilityModeProperty, CollapseButtonVisibilityMode.Never);
		}
		/// <summary>
		/// The private setter is used only by UpdateTextPosition, which runs inside every OnRender,
		/// so the value follows the last render, not the last property change.
		/// </summary>
		public Point TextPosition {
			get { return (Point)GetValue(TextPositionProperty); }
			private set { SetValue(TextPositionPropertyKey, value); }
		}
		/// <summary>
		/// Re-exposes the base collection unchanged. The redeclaration with Browsable(false) only
		/// keeps it out of property browsers; IncomingConnectors below works the same way.
		/// </summary>
		[Browsable(false)]
		public new IEnumerable<IDiagramConnector> OutgoingConnectors {
			get { return base.OutgoingConnectors; }
		}
		[Browsable(false)]
		public new IEnumerable<IDiagramConnector> IncomingConnectors {
			get { return base.IncomingConnectors; }
		}
		/// <summary>
		/// The cache must exist before the first render or measurement, because DrawLabel and
		/// GetTextSize use it without a null check.
		/// </summary>
		public DiagramConnector() {
			this.formattedTextCache = new FormattedTextCache(this);
		}
		/// <summary>
		/// Public entry point for recalculating the route; the work is done by the controller.
		/// </summary>
		public void UpdateRoute() {
			this.Controller().UpdateRoute();
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.textBlock = GetTemplateChild(PART_Text) as TextBlock;
		}
		/// <summary>
		/// Always zero and sealed, so subclasses cannot add padding around the connector's content.
		/// </summary>
		internal sealed override Thickness ContentPadding {
			get { return default(Thickness); }
		}
		/// <summary>
		/// Sealed so that every connector gets its controller through CreateConnectorController. A
		/// subclass that needs a custom controller overrides that method and must return a
		/// DiagramConnectorController or a derived type.
		/// </summary>
		protected sealed override DiagramItemController CreateItemController() {
			return CreateConnectorController();
		}
		protected virtual DiagramConnectorController CreateConnectorController() {
			return new DiagramConnectorController(this);
		}
		/// <summary>
		/// The order matters. The shape is drawn first, so the label rectangles drawn last sit on
		/// top of the line. TextPosition is refreshed between the two from the controller's content
		/// bounds as they stand during this pass.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			DrawShape(drawingContext);
			UpdateTextPosition();
			DrawLabels(drawingContext);
		}
		/// <summary>
		/// Stores the controller's current geometry, builds the pen from Stroke, StrokeThickness
		/// and StrokeDashArray with round line caps, and draws it. Stroke is passed as the brush as
		/// well as inside the pen.
		/// </summary>
		protected void DrawShape(DrawingContext drawingContext) {
			this.shape = this.Controller().GetShape();
			this.pen = DiagramThemeHelper.GetPen(pen, Stroke, StrokeThickness, StrokeDashArray, PenLineCap.Round);
			DiagramShapeFactory.Draw(this.shape, drawingContext, Stroke, pen);
		}
		/// <summary>
		/// Takes the point that GetCenter returns for the controller's ContentBounds. It therefore
		/// depends on those bounds being current when OnRender runs.
		/// </summary>
		protected void UpdateTextPosition() {
			TextPosition = this.Controller().ContentBounds.GetCenter();
		}
		/// <summary>
		/// Walks the controller's LabelTypes sequence in its order. Each entry is drawn
		/// independently, and empty labels are skipped inside DrawLabel.
		/// </summary>
		void DrawLabels(DrawingContext drawingContext) {
			foreach(ConnectorLabelType labelType in DiagramConnectorController.LabelTypes) {
				DrawLabel(drawingContext, labelType);
			}
		}
		/// <summary>
		/// Returns early for null or empty text, so unset labels draw neither text nor a
		/// background. Otherwise it fills the label bounds with ContentBackground, with no outline,
		/// then draws the cached text at the bounds' top-left corner.
		/// </summary>
		protected void DrawLabel(DrawingContext drawingContext, ConnectorLabelType labelType) {
			string text = this.GetLabel(labelType);
			if(string.IsNullOrEmpty(text)) {
				return;
			}
			Rect bounds = this.GetLabelBounds(labelType);
			FormattedText formattedText = this.formattedTextCache.Get(text);
			drawingContext.DrawRectangle(ContentBackground, null, bounds);
			drawingContext.DrawText(formattedText, bounds.Location);
		}
		/// <summary>
		/// A stroke thickness change goes through the same appearance handler as arrow changes,
		/// since the thickness feeds the pen used in DrawShape.
		/// </summary>
		internal override void OnStrokeThicknessChanged() {
			this.Controller().OnAppearancePropertyChanged();
		}
		/// <summary>
		/// Runs when a property registered with FormattedTextCache changes. It clears label bounds
		/// first, then the cached text, then requests a redraw, so the next OnRender measures and
		/// places labels from fresh text.
		/// </summary>
		void InvalidateCache() {
			this.Controller().InvalidateLabelBounds();
			formattedTextCache.Invalidate();
			InvalidateVisual();
		}
		#region IDiagramConnector implementation
		/// <summary>
		/// The controller uses this to request a repaint without touching WPF directly.
		/// </summary>
		void IDiagramConnector.InvalidateAppearance() {
			InvalidateVisual();
		}
		/// <summary>
		/// Converts between the WPF Brush stored in the dependency property and the core BrushInfo
		/// in both directions, so the controller never handles platform brushes.
		/// </summary>
		BrushInfo IDiagramConnector.ContentBackground {
			get { return ContentBackground.ToCoreBrush(); }
			set { ContentBackground = value.ToPlatformBrush(); }
		}
		/// <summary>
		/// Measures through the same cache used for drawing. The size includes trailing whitespace,
		/// so "ab " measures wider than "ab".
		/// </summary>
		Size IDiagramConnector.GetTextSize(string text) {
			FormattedText formattedText = this.formattedTextCache.Get(text);
			return formattedText.GetSizeWithTrailingWhitespace();
		}
		/// <summary>
		/// Gives the controller write access to the read-only ActualBeginPoint and ActualEndPoint
		/// through their private setters.
		/// </summary>
		Point IDiagramConnector.ActualBeginPoint {
			get { return ActualBeginPoint; }
			set { ActualBeginPoint = value; }
		}
		Point IDiagramConnector.ActualEndPoint {
			get { return ActualEndPoint; }
			set { ActualEndPoint = value; }
		}
		/// <summary>
		/// A public entry that forwards to the IDiagramConnector version of the method through a
		/// cast, so callers do not need the interface type.
		/// </summary>
		public Point GetLabelPosition(ConnectorLabelType labelType) {
			return ((IDiagramConnector)this).GetLabelPosition(labelType);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Each CLR property in this region only wraps GetValue and SetValue. Side effects belong
		/// in the callbacks of the registrations above, because bindings and styles set the value
		/// without calling these setters.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginArrow")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public ArrowDescription BeginArrow {
			get { return (ArrowDescription)GetValue(BeginArrowProperty); }
			set { SetValue(BeginArrowProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndArrow")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public ArrowDescription EndArrow {
			get { return (ArrowDescription)GetValue(EndArrowProperty); }
			set { SetValue(EndArrowProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginArrowSize")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public Size BeginArrowSize {
			get { return (Size)GetValue(BeginArrowSizeProperty); }
			set { SetValue(BeginArrowSizeProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndArrowSize")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public Size EndArrowSize {
			get { return (Size)GetValue(EndArrowSizeProperty); }
			set { SetValue(EndArrowSizeProperty, value); }
		}
		/// <summary>
		/// The CustomAction attribute tags changes to this property with
		/// ActionAffectsConnectorsRouting, marking it as a routing property rather than an
		/// appearance one.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,Type")]
		[DiagramCategory(DiagramCategory.Layout)]
		[DevExpress.Diagram.Core.Native.CustomAction(typeof(DevExpress.Diagram.Core.CustomActions.ActionAffectsConnectorsRouting))]
		public ConnectorType Type {
			get { return (ConnectorType)GetValue(TypeProperty); }
			set { SetValue(TypeProperty, value); }
		}
		/// <summary>
		/// Changing the text goes to the controller's OnContentChanged. OnRender itself only
		/// publishes TextPosition for the content.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,Content")]
		[DiagramCategory(DiagramCategory.Content)]
		public string Content {
			get { return (string)GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginLeftLabel")]
		[DiagramCategory(DiagramCategory.Content)]
		public string BeginLeftLabel {
			get { return (string)GetValue(BeginLeftLabelProperty); }
			set { SetValue(BeginLeftLabelProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginRightLabel")]
		[DiagramCategory(DiagramCategory.Content)]
		public string BeginRightLabel {
			get { return (string)GetValue(BeginRightLabelProperty); }
			set { SetValue(BeginRightLabelProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndLeftLabel")]
		[DiagramCategory(DiagramCategory.Content)]
		public string EndLeftLabel {
			get { return (string)GetValue(EndLeftLabelProperty); }
			set { SetValue(EndLeftLabelProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndRightLabel")]
		[DiagramCategory(DiagramCategory.Content)]
		public string EndRightLabel {
			get { return (string)GetValue(EndRightLabelProperty); }
			set { SetValue(EndRightLabelProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginLabelArrowOffset")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public double BeginLabelArrowOffset {
			get { return (double)GetValue(BeginLabelArrowOffsetProperty); }
			set { SetValue(BeginLabelArrowOffsetProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginLabelConnectorOffset")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public double BeginLabelConnectorOffset {
			get { return (double)GetValue(BeginLabelConnectorOffsetProperty); }
			set { SetValue(BeginLabelConnectorOffsetProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndLabelArrowOffset")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public double EndLabelArrowOffset {
			get { return (double)GetValue(EndLabelArrowOffsetProperty); }
			set { SetValue(EndLabelArrowOffsetProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndLabelConnectorOffset")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public double EndLabelConnectorOffset {
			get { return (double)GetValue(EndLabelConnectorOffsetProperty); }
			set { SetValue(EndLabelConnectorOffsetProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,ContentBackground")]
		[DiagramCategory(DiagramCategory.Appearance)]
		public Brush ContentBackground {
			get { return (Brush)GetValue(ContentBackgroundProperty); }
			set { SetValue(ContentBackgroundProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginPoint")]
		[DiagramCategory(DiagramCategory.Layout)]
		public Point BeginPoint {
			get { return (Point)GetValue(BeginPointProperty); }
			set { SetValue(BeginPointProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndPoint")]
		[DiagramCategory(DiagramCategory.Layout)]
		public Point EndPoint {
			get { return (Point)GetValue(EndPointProperty); }
			set { SetValue(EndPointProperty, value); }
		}
		/// <summary>
		/// Typed as IDiagramItem, so a connector can attach to any item implementing that
		/// interface, including another connector.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginItem")]
		[DiagramCategory(DiagramCategory.Layout)]
		public IDiagramItem BeginItem {
			get { return (IDiagramItem)GetValue(BeginItemProperty); }
			set { SetValue(BeginItemProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndItem")]
		[DiagramCategory(DiagramCategory.Layout)]
		public IDiagramItem EndItem {
			get { return (IDiagramItem)GetValue(EndItemProperty); }
			set { SetValue(EndItemProperty, value); }
		}
		/// <summary>
		/// Pairs with BeginItem; the default of -1 comes from the registration above.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginItemPointIndex")]
		[DiagramCategory(DiagramCategory.Layout)]
		public int BeginItemPointIndex {
			get { return (int)GetValue(BeginItemPointIndexProperty); }
			set { SetValue(BeginItemPointIndexProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndItemPointIndex")]
		[DiagramCategory(DiagramCategory.Layout)]
		public int EndItemPointIndex {
			get { return (int)GetValue(EndItemPointIndexProperty); }
			set { SetValue(EndItemPointIndexProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,CanDragBeginPoint")]
		[DiagramCategory(DiagramCategory.Behavior)]
		public bool CanDragBeginPoint {
			get { return (bool)GetValue(CanDragBeginPointProperty); }
			set { SetValue(CanDragBeginPointProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,CanDragEndPoint")]
		[DiagramCategory(DiagramCategory.Behavior)]
		public bool CanDragEndPoint {
			get { return (bool)GetValue(CanDragEndPointProperty); }
			set { SetValue(CanDragEndPointProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,CanChangeRoute")]
		[DiagramCategory(DiagramCategory.Behavior)]
		public bool CanChangeRoute {
			get { return (bool)GetValue(CanChangeRouteProperty); }
			set { SetValue(CanChangeRouteProperty, value); }
		}
		/// <summary>
		/// Combined with CanDragBeginPoint, a change here refreshes both interaction and selection
		/// commands.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,BeginPointRestrictions")]
		[DiagramCategory(DiagramCategory.Behavior)]
		public ConnectorPointRestrictions BeginPointRestrictions {
			get { return (ConnectorPointRestrictions)GetValue(BeginPointRestrictionsProperty); }
			set { SetValue(BeginPointRestrictionsProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,EndPointRestrictions")]
		[DiagramCategory(DiagramCategory.Behavior)]
		public ConnectorPointRestrictions EndPointRestrictions {
			get { return (ConnectorPointRestrictions)GetValue(EndPointRestrictionsProperty); }
			set { SetValue(EndPointRestrictionsProperty, value); }
		}
		/// <summary>
		/// Hidden from property browsers. Assigning a new collection calls OnPointsChanged; that
		/// callback does not fire when the existing collection is edited in place.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,Points")]
		[Browsable(false)]
		public DiagramPointCollection Points {
			get { return (DiagramPointCollection)GetValue(PointsProperty); }
			set { SetValue(PointsProperty, value); }
		}
		/// <summary>
		/// Read-only to outside code. Writes come only through the explicit
		/// IDiagramConnector.ActualBeginPoint setter.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,ActualBeginPoint")]
		[Browsable(false)]
		public Point ActualBeginPoint {
			get { return (Point)GetValue(ActualBeginPointProperty); }
			private set { SetValue(ActualBeginPointPropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramConnector,ActualEndPoint")]
		[Browsable(false)]
		public Point ActualEndPoint {
			get { return (Point)GetValue(ActualEndPointProperty); }
			private set { SetValue(ActualEndPointPropertyKey, value); }
		}
		#endregion
		#region Hidden properties
		/// <summary>
		/// Each redeclared member still forwards to the base, so existing code keeps working. The
		/// attributes remove it from property grids and designer serialization and hide it from
		/// editor completion. Most of these values are also pinned in FixPropertyValues.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new double Angle { get { return base.Angle; } set { base.Angle = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Point Position { get { return base.Position; } set { base.Position = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanRotate { get { return base.CanRotate; } set { base.CanRotate = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanResize { get { return base.CanResize; } set { base.CanResize = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanChangeParent { get { return base.CanChangeParent; } set { base.CanChangeParent = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanAttachConnectorBeginPoint { get { return base.CanAttachConnectorBeginPoint; } set { base.CanAttachConnectorBeginPoint = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanAttachConnectorEndPoint { get { return base.CanAttachConnectorEndPoint; } set { base.CanAttachConnectorEndPoint = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanSnapToThisItem { get { return base.CanSnapToThisItem; } set { base.CanSnapToThisItem = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool? CanSnapToOtherItems { get { return base.CanSnapToOtherItems; } set { base.CanSnapToOtherItems = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DiagramPointCollection ConnectionPoints { get { return base.ConnectionPoints; } set { base.ConnectionPoints = value; } }
		/// <summary>
		/// The setter is empty, so assigned values are dropped and the getter always returns the
		/// base value.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new DiagramPointCollection ActualConnectionPoints { get { return base.ActualConnectionPoints; } set { } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new double Width { get { return base.Width; } set { base.Width = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new double Height { get { return base.Height; } set { base.Height = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Sides Anchors { get { return base.Anchors; } set { base.Anchors = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new double MinWidth { get { return base.MinWidth; } set { base.MinWidth = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new double MinHeight { get { return base.MinHeight; } set { base.MinHeight = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Thickness Padding { get { return base.Padding; } set { base.Padding = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool MoveWithSubordinates { get { return base.MoveWithSubordinates; } set { base.MoveWithSubordinates = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool CanHideSubordinates { get { return base.CanHideSubordinates; } set { base.CanHideSubordinates = value; } }
		/// <summary>
		/// Like ActualConnectionPoints, the setter discards values. The static constructor also
		/// calls HideAreSubordinatesVisibleProperty for this property.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new bool AreSubordinatesVisible { get { return base.AreSubordinatesVisible; } set { } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Point CollapseButtonPosition { get { return base.CollapseButtonPosition; } set { base.CollapseButtonPosition = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Point CollapseButtonOffset { get { return base.CollapseButtonOffset; } set { base.CollapseButtonOffset = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Alignment CollapseButtonHorizontalAlignment { get { return base.CollapseButtonHorizontalAlignment; } set { base.CollapseButtonHorizontalAlignment = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new Alignment CollapseButtonVerticalAlignment { get { return base.CollapseButtonVerticalAlignment; } set { base.CollapseButtonVerticalAlignment = value; } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public new CollapseButtonVisibilityMode CollapseButtonVisibilityMode { get { return base.CollapseButtonVisibilityMode; } set { base.CollapseButtonVisibilityMode = value; } }
		/// <summary>
		/// Adds these names to the base list. "Size" and "MinSize" appear here instead of Width,
		/// Height, MinWidth and MinHeight. A new hidden property needs both a redeclaration above
		/// and a name in this list.
		/// </summary>
		internal override IEnumerable<string> GetHiddenProperties() {
			return base.GetHiddenProperties().Concat(new[] { "Angle", "Position", "CanRotate", "CanResize", "CanChangeParent", "CanAttachConnectorBeginPoint", "CanAttachConnectorEndPoint", "CanSnapToThisItem", "CanSnapToOtherItems", "ConnectionPoints", "ActualConnectionPoints", "Size", "Anchors", "MinSize", "Padding", "MoveWithSubordinates", "CanHideSubordinates", "AreSubordinatesVisible", "CollapseButtonPosition", "CollapseButtonOffset", "CollapseButtonHorizontalAlignment", "CollapseButtonVerticalAlignment", "CollapseButtonVisibilityMode" });
		}
		/// <summary>
		/// Explicit IDiagramItem members that forward IsTabStop, Tag and DataContext to the
		/// inherited WPF properties, so interface callers and direct callers read the same values.
		/// </summary>
		bool IDiagramItem.IsTabStop {
			get { return base.IsTabStop; }
			set { base.IsTabStop = value; }
		}
		object IDiagramItem.Tag {
			get { return base.Tag; }
			set { base.Tag = value; }
		}
		object IDiagramItem.DataContext {
			get { return base.DataContext; }
			set { base.DataContext = value; }
		}
		#endregion
	}
}
