/*
 * Base WPF control for diagram items: it declares the item's dependency properties and sends most
 * of their changes to a DiagramItemController that each subclass creates. It also implements
 * IDiagramItem, so platform-independent diagram code can read and write the item through core
 * types (ThicknessInfo, BrushInfo, font kinds) that are converted to and from WPF types on every
 * access. Size changes made through SetSize are grouped under a locker so that bounds are
 * recomputed once per call. The Style is coerced so the item's custom styles are merged into it,
 * and the merged result is cached until ApplyCustomStyles clears it. ApplyBinding attaches WPF
 * bindings whose converters run caller-supplied evaluator delegates, and it returns a delegate
 * that removes the binding again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.CustomActions;
using DevExpress.Diagram.Core.Layout.Native;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Diagram.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Editors.Validation;
using DevExpress.XtraPrinting;

namespace DevExpress.Garsator.Diagram {
	/// <summary>
	/// Abstract base for every diagram item. The constructor calls CreateItemController before
	/// anything else. Because C# runs the base constructor first, an override of
	/// CreateItemController runs before the subclass constructor body. An override must therefore
	/// not rely on fields that are assigned in that body.
	/// </summary>
	public abstract class DiagramItem : Control, IDiagramItem, IXtraSupportDeserializeCollectionItem {
		internal const string ShapePresenterName = "ShapePresenter";
		/// <summary>
		/// Attached and marked Inherits, so elements inside the item's template receive the same
		/// value through the element tree. The change callback below then runs on each element
		/// whose effective value changes, not only on the item itself.
		/// </summary>
		public static readonly DependencyProperty TextDecorationsProperty = DependencyProperty.RegisterAttached("TextDecorations", typeof(TextDecorationCollection), typeof(DiagramItem), 
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnTextDecorationsChanged));
		/// <summary>
		/// One shared empty list, returned by NestedItems for every item whose class does not
		/// override it.
		/// </summary>
		static readonly IList<DiagramItem> EmptyReadOnlyList = DiagramItemController.GetEmptyItems<DiagramItem>();
		/// <summary>
		/// Runs once for each element that gets the inherited value. The two as-casts pick out
		/// plain TextBlock and TextBox elements and set their own TextDecorations. Every element is
		/// also passed to the editor helper, which covers editor controls.
		/// </summary>
		static void OnTextDecorationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var newValue = (TextDecorationCollection)e.NewValue;
			(d as TextBlock).Do(x => x.TextDecorations = newValue);
			(d as TextBox).Do(x => x.TextDecorations = newValue);
			Editors.Helpers.BaseEditHelper.SetTextDecorations(d, newValue);
		}
		[Description("Gets or sets a collection of decorations applied to the text within the diagram item. This is a dependency property.")]
		public TextDecorationCollection TextDecorations {
			get { return (TextDecorationCollection)GetValue(TextDecorationsProperty); }
			set { SetValue(TextDecorationsProperty, value); }
		}
		/// <summary>
		/// Assigned in the static constructor through AddOwner on TextBlock.TextAlignmentProperty,
		/// so it is the same property identity as TextBlock's. Its default is copied from
		/// TextBlock's default metadata.
		/// </summary>
		public static readonly DependencyProperty TextAlignmentProperty;
		[ Description( "Specifies the alignment of the text within the diagram item. This is a dependency property.")]
		public TextAlignment TextAlignment {
			get { return (TextAlignment)GetValue(TextAlignmentProperty); }
			set { SetValue(TextAlignmentProperty, value); }
		}
		/// <summary>
		/// Static field initializers, including PositionProperty declared further down, run before
		/// this body, so every property registered here already exists. Canvas.Left and Canvas.Top
		/// are coerced to Position.X and Position.Y. Any value assigned to them directly is
		/// therefore replaced by the item's Position. Style is coerced through CoerceStyle so
		/// custom styles get merged in, and a change to Padding is reported to the controller.
		/// </summary>
		static DiagramItem() {
			DependencyPropertyRegistrator<DiagramItem>.New()
				.AddOwner(x => x.TextAlignment, out TextAlignmentProperty, TextBlock.TextAlignmentProperty, (TextAlignment)TextBlock.TextAlignmentProperty.DefaultMetadata.DefaultValue)
				.OverrideMetadata(BackgroundProperty, Brushes.Transparent)
				.OverrideMetadata(StyleProperty, x => {}, (x, y) => x.CoerceStyle(y))
				.OverrideMetadata(PaddingProperty, d => d.Controller.OnPaddingChanged())
				.OverrideMetadata(Canvas.LeftProperty, x => {}, (x, y) => x.Position.X)
				.OverrideMetadata(Canvas.TopProperty, x => {}, (x, y) => x.Position.Y)
				;
			// Width and Height callbacks rebuild the old size from the old value of the changed
			// dimension plus the current value of the other one. For example, Width going from 100
			// to 150 with Height 40 passes (100, 40). OnSizeChanged then reports bounds only when
			// SetSize is not holding the lock.
			WidthProperty.OverrideMetadata(typeof(DiagramItem),
				new FrameworkPropertyMetadata(new PropertyChangedCallback((o, e) => MayBe.Do((DiagramItem)o, x => x.OnSizeChanged(new Size((double)e.OldValue, x.Height)))))
			);
			HeightProperty.OverrideMetadata(typeof(DiagramItem),
				new FrameworkPropertyMetadata(new PropertyChangedCallback((o, e) => MayBe.Do((DiagramItem)o, x => x.OnSizeChanged(new Size(x.Width, (double)e.OldValue)))))
			);
			// MinWidth and MinHeight changes go straight to the controller's bounds update and
			// ignore the size locker, because a minimum can change the effective size even when
			// Width and Height stay the same.
			MinWidthProperty.OverrideMetadata(typeof(DiagramItem),
				new FrameworkPropertyMetadata(new PropertyChangedCallback((o, e) => MayBe.Do((DiagramItem)o, x => x.Controller.OnBoundsChanged())))
			);
			MinHeightProperty.OverrideMetadata(typeof(DiagramItem),
				new FrameworkPropertyMetadata(new PropertyChangedCallback((o, e) => MayBe.Do((DiagramItem)o, x => x.Controller.OnBoundsChanged())))
			);
		}
		/// <summary>
		/// Top-left location of the item in diagram coordinates, (0,0) by default. Each change
		/// re-coerces Canvas.Left and Canvas.Top and then recomputes bounds.
		/// </summary>
		public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
			"Position", typeof(Point), typeof(DiagramItem),
			new PropertyMetadata(new Point(0, 0), (d, e) => {
				((DiagramItem)d).OnPositionChanged((Point)e.OldValue);
			}));
		/// <summary>
		/// The controller coerces the value before it is stored. A change recomputes bounds and
		/// re-applies the rotate transform.
		/// </summary>
		public static readonly DependencyProperty AngleProperty = DependencyProperty.Register(
			"Angle", typeof(double), typeof(DiagramItem),
			new PropertyMetadata(0.0, (d, e) => ((DiagramItem)d).OnAngleChanged(), (d, o) => ((DiagramItem)d).CoerceAngle((double)o)));
		/// <summary>
		/// Defaults to 1.0. The controller coerces the value, and a change triggers a layout
		/// notification.
		/// </summary>
		public static readonly DependencyProperty WeightProperty = DependencyProperty.Register(
			"Weight", typeof(double), typeof(DiagramItem),
			new PropertyMetadata(1.0, (d, e) => ((DiagramItem)d).NotifyLayoutChanged(), (d, e) => ((DiagramItem)d).CoerceWeight((double)e)));
		/// <summary>
		/// The interaction flags that have a change callback here refresh the interaction and
		/// selection commands when they change. The nullable ones default to null, a third state
		/// distinct from true and false that is left to the code that reads it.
		/// </summary>
		public static readonly DependencyProperty CanDeleteProperty = DependencyProperty.Register(
			"CanDelete", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(true, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		public static readonly DependencyProperty CanDeleteWithoutParentProperty = DependencyProperty.Register(
			"CanDeleteWithoutParent", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		/// <summary>
		/// CanEdit, CanAttachConnectorBeginPoint, CanAttachConnectorEndPoint, CanSnapToThisItem,
		/// CanSnapToOtherItems and CanSelect have no change callback. Changing them only stores the
		/// value and triggers no command refresh.
		/// </summary>
		public static readonly DependencyProperty CanEditProperty = DependencyProperty.Register(
			"CanEdit", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty CanResizeProperty = DependencyProperty.Register(
			"CanResize", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		/// <summary>
		/// Plain stored flag, true by default. No callback runs when it changes.
		/// </summary>
		public static readonly DependencyProperty AffectedByLayoutAlgorithmsProperty = DependencyProperty.Register(
			"AffectedByLayoutAlgorithms", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(true));
		public static readonly DependencyProperty CanAttachConnectorBeginPointProperty = DependencyProperty.Register(
			"CanAttachConnectorBeginPoint", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty CanAttachConnectorEndPointProperty = DependencyProperty.Register(
			"CanAttachConnectorEndPoint", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty CanMoveProperty = DependencyProperty.Register(
			"CanMove", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		public static readonly DependencyProperty CanChangeParentProperty = DependencyProperty.Register(
			"CanChangeParent", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		public static readonly DependencyProperty CanCopyProperty = DependencyProperty.Register(
			"CanCopy", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(true, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		public static readonly DependencyProperty CanCopyWithoutParentProperty = DependencyProperty.Register(
			"CanCopyWithoutParent", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		public static readonly DependencyProperty CanRotateProperty = DependencyProperty.Register(
			"CanRotate", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).NotifyInteractionAndSelectionCommandsChanged()));
		public static readonly DependencyProperty CanSnapToThisItemProperty = DependencyProperty.Register(
			"CanSnapToThisItem", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty CanSnapToOtherItemsProperty = DependencyProperty.Register(
			"CanSnapToOtherItems", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty CanSelectProperty = DependencyProperty.Register(
			"CanSelect", typeof(bool?), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty AnchorsProperty = DependencyProperty.Register(
			"Anchors", typeof(Sides), typeof(DiagramItem),
			new PropertyMetadata(Sides.None));
		/// <summary>
		/// Starts as the shared DefaultSelectionLayer instance. Every assigned layer passes through
		/// the controller's coercion before it is stored.
		/// </summary>
		public static readonly DependencyProperty SelectionLayerProperty = DependencyProperty.Register(
			"SelectionLayer", typeof(ISelectionLayer), typeof(DiagramItem),
			new PropertyMetadata(DefaultSelectionLayer.Instance, (d, e) => ((DiagramItem)d).OnSelectionLayerChanged(), (d, o) => ((DiagramItem)d).Controller.CoerceSelectionLayer((ISelectionLayer)o)));
		/// <summary>
		/// Stroke and StrokeDashArray only invalidate rendering. They trigger no bounds or layout
		/// update.
		/// </summary>
		public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
			"Stroke", typeof(Brush), typeof(DiagramItem),
			new PropertyMetadata(null,
				(d, e) => ((DiagramItem)d).InvalidateVisual()));
		/// <summary>
		/// Negative thicknesses are coerced to 0, so -2 is stored as 0 and 3 stays 3. Changes go
		/// through the virtual OnStrokeThicknessChanged, which subclasses can extend.
		/// </summary>
		public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
			"StrokeThickness", typeof(double), typeof(DiagramItem),
			new PropertyMetadata(1.0, (d, e) => ((DiagramItem)d).OnStrokeThicknessChanged(), (d, o) => ((DiagramItem)d).CoerceStrokeThickness((double)o)));
		public static readonly DependencyProperty StrokeDashArrayProperty = DependencyProperty.Register(
			"StrokeDashArray", typeof(DoubleCollection), typeof(DiagramItem),
			new PropertyMetadata(null,
				(d, e) => ((DiagramItem)d).InvalidateVisual()));
		/// <summary>
		/// A change to the theme style id or to any of the foreground, background or stroke color
		/// ids makes the style helper recompute the theme style.
		/// </summary>
		public static readonly DependencyProperty ThemeStyleIdProperty = DependencyProperty.Register(
			"ThemeStyleId", typeof(DiagramItemStyleId), typeof(DiagramItem),
			new PropertyMetadata(DiagramItemStyleId.DefaultStyleId, (d, e) => ((DiagramItem)d).Styles().UpdateThemeStyleId()));
		/// <summary>
		/// The old custom style id is passed along so the style helper can tell which style was
		/// applied before.
		/// </summary>
		public static readonly DependencyProperty CustomStyleIdProperty = DependencyProperty.Register(
			"CustomStyleId", typeof(object), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).Styles().OnCustomStyleIdChanged(e.OldValue)));
		public static readonly DependencyProperty ForegroundIdProperty = DependencyProperty.Register(
			"ForegroundId", typeof(DiagramThemeColorId?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).Styles().UpdateThemeStyleId()));
		public static readonly DependencyProperty BackgroundIdProperty = DependencyProperty.Register(
			"BackgroundId", typeof(DiagramThemeColorId?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).Styles().UpdateThemeStyleId()));
		public static readonly DependencyProperty StrokeIdProperty = DependencyProperty.Register(
			"StrokeId", typeof(DiagramThemeColorId?), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).Styles().UpdateThemeStyleId()));
		/// <summary>
		/// User-defined connection points. The controller is told of each change; the points it
		/// derives from them are exposed through ActualConnectionPoints.
		/// </summary>
		public static readonly DependencyProperty ConnectionPointsProperty = DependencyProperty.Register(
			"ConnectionPoints", typeof(DiagramPointCollection), typeof(DiagramItem),
			new PropertyMetadata(null, (d, e) => ((DiagramItem)d).Controller.OnConnectionPointsChanged()));
		/// <summary>
		/// TemplateName and TemplateCondition are only stored here. No callback reacts to them.
		/// </summary>
		public static readonly DependencyProperty TemplateNameProperty = DependencyProperty.Register(
			"TemplateName", typeof(string), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty TemplateConditionProperty = DependencyProperty.Register(
			"TemplateCondition", typeof(string), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty MoveWithSubordinatesProperty = DependencyProperty.Register(
			"MoveWithSubordinates", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(false));
		/// <summary>
		/// Switching subordinate hiding on or off is reported to the controller. The
		/// collapse-button settings below refresh either the button adorner itself (visibility
		/// mode) or only its appearance (position, alignments, offset).
		/// </summary>
		public static readonly DependencyProperty CanHideSubordinatesProperty = DependencyProperty.Register(
			"CanHideSubordinates", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(false, (d, e) => ((DiagramItem)d).Controller.OnCanHideSubordinatesChanged()));
		public static readonly DependencyProperty CollapseButtonVisibilityModeProperty = DependencyProperty.Register(
			"CollapseButtonVisibilityMode", typeof(CollapseButtonVisibilityMode), typeof(DiagramItem),
			new PropertyMetadata(CollapseButtonVisibilityMode.Automatic, (d, e) => ((DiagramItem)d).Controller.UpdateCollapseButtonAdorner()));
		/// <summary>
		/// Defaults to (0.5, 1); the CollapseButtonOffset further down defaults to (0, 15).
		/// </summary>
		public static readonly DependencyProperty CollapseButtonPositionProperty = DependencyProperty.Register(
			"CollapseButtonPosition", typeof(Point), typeof(DiagramItem),
			new PropertyMetadata(new Point(0.5, 1), (d, e) => ((DiagramItem)d).Controller.UpdateCollapseButtonAdornerAppearance()));
		public static readonly DependencyProperty CollapseButtonVerticalAlignmentProperty = DependencyProperty.Register(
			"CollapseButtonVerticalAlignment", typeof(Alignment), typeof(DiagramItem),
			new PropertyMetadata(Alignment.Center, (d, e) => ((DiagramItem)d).Controller.UpdateCollapseButtonAdornerAppearance()));
		public static readonly DependencyProperty CollapseButtonHorizontalAlignmentProperty = DependencyProperty.Register(
			"CollapseButtonHorizontalAlignment", typeof(Alignment), typeof(DiagramItem),
			new PropertyMetadata(Alignment.Center, (d, e) => ((DiagramItem)d).Controller.UpdateCollapseButtonAdornerAppearance()));
		public static readonly DependencyProperty CollapseButtonOffsetProperty = DependencyProperty.Register(
			"CollapseButtonOffset", typeof(Point), typeof(DiagramItem),
			new PropertyMetadata(new Point(0, 15), (d, e) => ((DiagramItem)d).Controller.UpdateCollapseButtonAdornerAppearance()));
		/// <summary>
		/// The read-only properties keep their keys private. Outside code can read and bind to the
		/// public property, but only this class can write a value, through the private setters and
		/// the IDiagramItem implementations.
		/// </summary>
		static readonly DependencyPropertyKey IsTextEditModePropertyKey = DependencyProperty.RegisterReadOnly(
			"IsTextEditMode", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(false));
		public static readonly DependencyProperty IsTextEditModeProperty = IsTextEditModePropertyKey.DependencyProperty;
		/// <summary>
		/// Defaults to true, and every change is reported to the controller.
		/// HideAreSubordinatesVisibleProperty can override this per subclass so the value is always
		/// false.
		/// </summary>
		static readonly DependencyPropertyKey AreSubordinatesVisiblePropertyKey = DependencyProperty.RegisterReadOnly(
			"AreSubordinatesVisible", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(true, (d, e) => ((DiagramItem)d).Controller.OnAreSubordinatesVisibleChanged()));
		public static readonly DependencyProperty AreSubordinatesVisibleProperty = AreSubordinatesVisiblePropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey IsSelectedPropertyKey = DependencyProperty.RegisterReadOnly(
			"IsSelected", typeof(bool), typeof(DiagramItem),
			new PropertyMetadata(false));
		public static readonly DependencyProperty IsSelectedProperty = IsSelectedPropertyKey.DependencyProperty;
		/// <summary>
		/// The effective padding is written through IDiagramItem.ActualPadding, and each change
		/// triggers a layout notification.
		/// </summary>
		static readonly DependencyPropertyKey ActualPaddingPropertyKey = DependencyProperty.RegisterReadOnly(
			"ActualPadding", typeof(Thickness), typeof(DiagramItem),
			new PropertyMetadata(new Thickness(), (d, e) => ((DiagramItem)d).NotifyLayoutChanged()));
		public static readonly DependencyProperty ActualPaddingProperty = ActualPaddingPropertyKey.DependencyProperty;
		static readonly DependencyPropertyKey ActualConnectionPointsPropertyKey = DependencyProperty.RegisterReadOnly(
			"ActualConnectionPoints", typeof(DiagramPointCollection), typeof(DiagramItem),
			new PropertyMetadata());
		public static readonly DependencyProperty ActualConnectionPointsProperty = ActualConnectionPointsPropertyKey.DependencyProperty;
		/// <summary>
		/// Set once in the constructor and never replaced. All bounds, binding, adorner and
		/// coercion work of the item is delegated to it.
		/// </summary>
		public readonly DiagramItemController Controller;
		/// <summary>
		/// The pair of fields caches the last coercion in CoerceStyle: the style it was given and
		/// the merged style it returned.
		/// </summary>
		Style styleOriginalValue = null;
		Style coercedStyle = null;
		/// <summary>
		/// The diagram whose advanced-item list currently holds this item, or null. It is kept in
		/// step by IDiagramItem.SetLogicalParent.
		/// </summary>
		DiagramControl logicalParent = null;
		/// <summary>
		/// Built on the first read of IDiagramItem.NestedItems from the NestedItems value returned
		/// at that moment, and reused on every later read.
		/// </summary>
		readonly Lazy<IList<IDiagramItem>> iNestedItems;
		/// <summary>
		/// Serialized as a collection; the getter returns the bindings collection held by the
		/// controller.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[XtraSerializableProperty(XtraSerializationVisibility.Collection, true, false, false)]
		public DiagramBindingCollection Bindings { get { return Controller.Bindings.Bindings; } }
		/// <summary>
		/// Held by SetSize while it writes Width and Height, so the per-dimension size callbacks
		/// skip their bounds update during the write.
		/// </summary>
		readonly DiagramLocker changeSizeLocker = new DiagramLocker();
		/// <summary>
		/// Redeclared only to hide it from designer serialization. The getter and setter pass
		/// straight through to the base property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new System.Windows.Media.Transform RenderTransform {
			get { return base.RenderTransform; }
			set { base.RenderTransform = value; }
		}
		/// <summary>
		/// Creates the controller first, because the input factory and the DataContextChanged
		/// handler both call it. The input factory is only a delegate here; the controller builds a
		/// body input element each time the factory is invoked.
		/// </summary>
		protected DiagramItem() {
			Controller = CreateItemController();
			DiagramInput.SetInputElementFactory(this, () => Controller.CreateInputElement(ItemInputElementKind.Body));
			iNestedItems = new Lazy<IList<IDiagramItem>>(() => new CastList<IDiagramItem, DiagramItem>(NestedItems));
			DataContextChanged += (o, e) => Controller.Bindings.OnDataContextChanged(e.OldValue);
		}
		/// <summary>
		/// Called after every render-size change so the rotation is re-applied with the center that
		/// GetRotationCenter returns for the new size.
		/// </summary>
		internal virtual void OnActualSizeChanged() {
			UpdateRotateTransform();
		}
		protected abstract DiagramItemController CreateItemController();
		/// <summary>
		/// Creates a child-item collection owned by this item, for subclasses that host nested
		/// items.
		/// </summary>
		protected DiagramItemCollection CreateDiagramItemCollection() {
			return new DiagramItemCollection(this);
		}
		/// <summary>
		/// Background and Foreground are redeclared only to hide them from the property browser.
		/// They read and write the same base values.
		/// </summary>
		[Browsable(false)]
		public new Brush Background {
			get { return base.Background; }
			set { base.Background = value; }
		}
		[Browsable(false)]
		public new Brush Foreground { 
			get { return base.Foreground; }
			set { base.Foreground = value; }
		}
		/// <summary>
		/// Both connector properties ask the controller on each read; nothing is cached here.
		/// </summary>
		public IEnumerable<IDiagramConnector> OutgoingConnectors {
			get { return Controller.GetAttachedConnectors(UseConnectionsMode.Outgoing); }
		}
		public IEnumerable<IDiagramConnector> IncomingConnectors {
			get { return Controller.GetAttachedConnectors(UseConnectionsMode.Incoming); }
		}
		[Browsable(false)]
		public DiagramItem ParentItem {
			get { return (DiagramItem)this.ParentItem(); }
		}
		/// <summary>
		/// Converts a diagram point into this item's coordinates by offsetting it with the inverted
		/// location of the item's diagram bounds.
		/// </summary>
		internal Point ToItemPoint(Point diagramPoint) {
			return diagramPoint.OffsetPoint(this.DiagramBounds().Location.InvertPoint());
		}
		public DiagramControl GetDiagram() {
			return (DiagramControl)this.GetRootDiagram();
		}
		/// <summary>
		/// Re-coercing Canvas.Left and Canvas.Top makes them take the new Position through the
		/// coercion set up in the static constructor. Bounds are then recomputed.
		/// </summary>
		void OnPositionChanged(Point oldValue) {
			CoerceValue(Canvas.LeftProperty);
			CoerceValue(Canvas.TopProperty);
			Controller.OnBoundsChanged();
		}
		/// <summary>
		/// Skipped while SetSize holds the locker, so a single SetSize call does not recompute
		/// bounds once per dimension.
		/// </summary>
		void OnSizeChanged(Size oldValue) {
			changeSizeLocker.DoIfNotLocked(() =>
			{
				Controller.OnBoundsChanged();
			});
		}
		/// <summary>
		/// Bounds go first, then the rotation is re-applied for the new actual size, and the base
		/// handler runs last.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
			Controller.OnBoundsChanged();
			OnActualSizeChanged();
			base.OnRenderSizeChanged(sizeInfo);
		}
		/// <summary>
		/// Writes both dimensions under the lock, so the Width and Height callbacks do no work. It
		/// then reports at most one change. For example, going from 100×50 to 120×60 gives one
		/// OnSizeChanged call instead of two. Setting the same size reports nothing.
		/// </summary>
		void SetSize(Size size) {
			var oldSize = this.GetSize();
			changeSizeLocker.DoLockedAction(() => 
				FrameworkElementExtensions.SetSize(this, size));
			if(oldSize != size)
				OnSizeChanged(oldSize);
		}
		double CoerceWeight(double value) {
			return Controller.CoerceWeight(value);
		}
		double CoerceAngle(double value) {
			return Controller.CoerceAngle(value);
		}
		double CoerceStrokeThickness(double value) {
			return Math.Max(value, 0);
		}
		/// <summary>
		/// Empty by default; container subclasses override it to expose their children.
		/// </summary>
		protected internal virtual IList<DiagramItem> NestedItems { get { return EmptyReadOnlyList; } }
		/// <summary>
		/// IDiagramItem.GetEditableProperties still goes through this method, so an override here
		/// continues to affect which properties are offered for editing.
		/// </summary>
		[Obsolete("Use the Controller.GetEditablePropertiesCore method instead.")]
		protected virtual IEnumerable<PropertyDescriptor> GetEditablePropertiesCore() {
			return Controller.GetFilteredEditableProperties();
		}
		internal virtual IEnumerable<string> GetHiddenProperties() {
			return Enumerable.Empty<string>();
		}
		IEnumerable<string> IDiagramItem.GetHiddenProperties() {
			return GetHiddenProperties();
		}
		/// <summary>
		/// Returns null unless a subclass supplies font traits.
		/// </summary>
		protected internal virtual FontTraits GetFontTraits() {
			return null;
		}
		internal void OnAngleChanged() {
			Controller.OnBoundsChanged();
			UpdateRotateTransform();
		}
		internal virtual void UpdateRotateTransform() {
			this.SetRotateTransform(Angle, this.GetRotationCenter());
		}
		/// <summary>
		/// Gives the type name, the rectangle built from Position and size, and the Name when it is
		/// set. For example, an item at (10,20) sized 100×50 named a gives "TypeName: 10,20,100,50,
		/// Name: a", with the separator depending on the current culture.
		/// </summary>
		public override string ToString() {
			string result = string.Format("{0}: {1}", GetType().Name, new Rect(Position, this.GetSize()));
			if(!string.IsNullOrEmpty(Name))
				result += ", Name: " + Name;
			return result;
		}
		/// <summary>
		/// Tag is serialized only when it holds a value. Every other property keeps the base rule.
		/// </summary>
		protected override bool ShouldSerializeProperty(DependencyProperty dp) {
			if(dp == TagProperty)
				return Tag != null;
			return base.ShouldSerializeProperty(dp);
		}
		internal virtual void OnStrokeThicknessChanged() {
			InvalidateVisual();
		}
		/// <summary>
		/// Items clip to their bounds unless a subclass returns false.
		/// IDiagramItem.ClipItemsToBounds reads this value.
		/// </summary>
		internal virtual bool ClipToBoundsInternal() {
			return true;
		}
		/// <summary>
		/// Converts the size from the given unit to WPF pixels. For example, 12 points become 16
		/// pixels when a pixel is 1/96 inch.
		/// </summary>
		public void SetFontSize(double value, System.Drawing.GraphicsUnit unit = System.Drawing.GraphicsUnit.Point) {
			FontSize = GraphicsUnitConverter.Convert((float)value, GraphicsDpi.UnitToDpiI(unit), GraphicsDpi.Pixel);
		}
		/// <summary>
		/// Padding used for content. Subclasses can return a different value.
		/// </summary>
		internal virtual Thickness ContentPadding { get { return Padding; } }
		/// <summary>
		/// Returns the cached merged style while the incoming style is unchanged. ApplyCustomStyles
		/// sets the cache to null, so the next coercion merges again. When no custom styles exist,
		/// the original style is itself the result.
		/// </summary>
		Style CoerceStyle(Style originalValue) {
			if(styleOriginalValue == originalValue && coercedStyle != null)
				return coercedStyle;
			styleOriginalValue = originalValue;
			return coercedStyle = GetCoercedStyle(originalValue);
		}
		/// <summary>
		/// With no custom styles the original style is returned as it is. Otherwise a new style is
		/// created that merges the original with the custom styles.
		/// </summary>
		Style GetCoercedStyle(Style originalValue) {
			var customStyles = this.Styles().CustomStyles.Cast<Style>();
			if(!customStyles.Any())
				return originalValue;
			return DiagramThemeHelper.CreateMergedStyle(originalValue, customStyles);
		}
		/// <summary>
		/// When the id equals the controller's default, the local value is cleared instead of being
		/// stored, so the item keeps no explicit theme style id.
		/// </summary>
		internal void SetActualStyleId(DiagramItemStyleId styleId) {
			if(Controller.GetDefaultStyleId() == styleId)
				ClearValue(ThemeStyleIdProperty);
			else
				ThemeStyleId = styleId;
		}
		#region IDiagramItem
		/// <summary>
		/// The core interface passes IDiagramControl. These casts assume the diagram is always this
		/// platform's DiagramControl.
		/// </summary>
		void IDiagramItem.OnAttached(IDiagramControl diagram) {
			OnAttached((DiagramControl)diagram);
		}
		void IDiagramItem.OnDetached(IDiagramControl diagram) {
			OnDetached((DiagramControl)diagram);
		}
		protected virtual void OnAttached(DiagramControl diagram) {}
		protected virtual void OnDetached(DiagramControl diagram) {}
		bool IDiagramItem.IsTextEditMode {
			get { return IsTextEditMode; }
			set { IsTextEditMode = value; }
		}
		/// <summary>
		/// Does nothing when the parent is unchanged. Otherwise it removes the item from the old
		/// diagram's advanced items before adding it to the new one, and null simply detaches it.
		/// </summary>
		void IDiagramItem.SetLogicalParent(IDiagramControl diagram) {
			if(logicalParent == diagram) return;
			if(logicalParent != null) logicalParent.RemoveAdvancedItem(this);
			logicalParent = (DiagramControl)diagram;
			if(logicalParent != null) logicalParent.AddAdvancedItem(this);
		}
		IList<IDiagramItem> IDiagramItem.NestedItems {
			get { return iNestedItems.Value; }
		}
		/// <summary>
		/// The interface works in points and WPF FontSize in pixels, so each access converts
		/// between them.
		/// </summary>
		double IDiagramItem.FontSize {
			get { return FontSize.PixelsToPoints(); }
			set { FontSize = value.PointsToPixels(); }
		}
		DiagramItemController IDiagramItem.Controller {
			get { return Controller; }
		}
		bool IDiagramItem.ClipItemsToBounds { 
			get { return ClipToBoundsInternal(); }
			set { }
		}
		bool IDiagramItem.IsSelected {
			get { return IsSelected; }
			set { IsSelected = value; }
		}
		/// <summary>
		/// Writes go through SetSize, so an interface caller also gets a single bounds update.
		/// </summary>
		Size IDiagramItem.Size {
			get { return this.GetSize(); }
			set {
				SetSize(value);
			}
		}
		Size IDiagramItem.MinSize {
			get { return this.GetMinSize(); }
			set { this.SetMinSize(value); }
		}
		/// <summary>
		/// Starts from the declared size, fills it using the actual rendered size, then applies the
		/// minimum size. Callers get a usable size even when Width or Height is NaN.
		/// </summary>
		Size IDiagramItem.ActualSize {
			get { return this.GetSize().CoerceNaNSize(this.GetActualSize()).CoerceMinSize(this.GetMinSize()); }
		}
		IEnumerable<PropertyDescriptor> IDiagramItem.GetEditableProperties() {
			return GetEditablePropertiesCore();
		}
		/// <summary>
		/// Dropping the cached style and re-coercing Style makes CoerceStyle merge the current
		/// custom styles again.
		/// </summary>
		void IDiagramItem.ApplyCustomStyles() {
			coercedStyle = null;
			CoerceValue(StyleProperty);
		}
		void IDiagramItem.Destroy() {}
		void IDiagramItem.OnRemoved() {}
		PlatformCache IDiagramItem.PlatformCache { get { return DiagramControl.PlatformCache; } }
		/// <summary>
		/// Each IDiagramItem appearance property converts between the core value type and the WPF
		/// type on every get and set, and stores nothing of its own.
		/// </summary>
		ThicknessInfo IDiagramItem.Padding {
			get { return Padding.ToCoreThickness(); }
			set { Padding = value.ToPlatformThickness(); }
		}
		VerticalAlignmentKind IDiagramItem.VerticalContentAlignment {
			get { return VerticalContentAlignment.ToCoreVerticalAlignment(); }
			set { VerticalContentAlignment = value.ToPlatformVerticalAlignment(); }
		} 
		TextAlignmentKind IDiagramItem.TextAlignment { 
			get { return TextAlignment.ToCoreTextAlignment(); }
			set { TextAlignment = value.ToPlatformTextAlignment(); }
		}
		BrushInfo IDiagramItem.Foreground { 
			get { return Foreground.ToCoreBrush(); }
			set { Foreground = value.ToPlatformBrush(); }
		}
		BrushInfo IDiagramItem.Background { 
			get { return Background.ToCoreBrush(); }
			set { Background = value.ToPlatformBrush(); }
		}
		BrushInfo IDiagramItem.Stroke {
			get { return Stroke.ToCoreBrush(); }
			set { Stroke = value.ToPlatformBrush(); }
		}
		TextDecorationKind IDiagramItem.TextDecorations {
			get { return TextDecorations.ToCoreTextDecoration(); }
			set { TextDecorations = value.ToPlatformTextDecoration(); }
		}
		FontStretchKind IDiagramItem.FontStretch { 
			get { return FontStretch.ToCoreFontStretch(); }
			set { FontStretch = value.ToPlatformFontStretch(); }
		}
		FontWeightKind IDiagramItem.FontWeight { 
			get { return FontWeight.ToCoreFontWeight(); }
			set { FontWeight = value.ToPlatformFontWeight(); }
		}
		FontStyleKind IDiagramItem.FontStyle { 
			get { return FontStyle.ToCoreFontStyle(); }
			set { FontStyle = value.ToPlatformFontStyle(); }
		}
		FontFamilyInfo IDiagramItem.FontFamily { 
			get { return FontFamily.ToCoreFontFamily(); }
			set { FontFamily = value.ToPlatformFontFamily(); }
		}
		/// <summary>
		/// Each read builds a new DiagramDoubleCollection and each write a new DoubleCollection.
		/// Null stays null in both directions.
		/// </summary>
		DiagramDoubleCollection IDiagramItem.StrokeDashArray {
			get { return StrokeDashArray == null ? null : new DiagramDoubleCollection(StrokeDashArray); }
			set { StrokeDashArray = value != null ? new DoubleCollection(value) : null; }
		}
		ThicknessInfo IDiagramItem.ActualPadding {
			get { return ActualPadding.ToCoreThickness(); }
			set { ActualPadding = value.ToPlatformThickness(); }
		}
		/// <summary>
		/// Empty text is measured as a single space, so an empty text box still gets the height of
		/// one line.
		/// </summary>
		double IDiagramItem.CalcTextBoxBestHeight(string text, Size sz) { return MeasureTextBox(string.IsNullOrEmpty(text) ? " " : text, sz).Height; }
		/// <summary>
		/// The width of one "H" measured without constraints serves as the smallest useful text box
		/// width.
		/// </summary>
		double IDiagramItem.CalcTextBoxMinWidth() { return MeasureTextBox("H", new Size(double.PositiveInfinity, double.PositiveInfinity)).Width; }
		/// <summary>
		/// Measures a standalone, wrapping TextBlock that copies the item's font family, style,
		/// stretch, size, weight and flow direction. Its desired size under the given constraint is
		/// the result. Padding is not included.
		/// </summary>
		Size MeasureTextBox(string text, Size sz) {
			var tb = new TextBlock() {
				TextWrapping = TextWrapping.Wrap,
				Text = text,
				FontFamily = FontFamily, FontStyle = FontStyle, FontStretch = FontStretch, FlowDirection = FlowDirection, FontSize = FontSize, FontWeight = FontWeight
			};
			tb.Measure(sz);
			return tb.DesiredSize;
		}
		bool IDiagramItem.HideColorProperties { get { return false; } }
		/// <summary>
		/// Returns null when the target name is not a dependency property known for this type.
		/// Two-way mode is requested only when a back evaluator is supplied. If setting up the
		/// binding throws InvalidOperationException, it is set up again one-way. The returned
		/// action clears the binding from the target property.
		/// </summary>
		Action IDiagramItem.ApplyBinding(string targetPropertyName, string[] propertyNames, Func<object[], object> evaluator, Func<object, object> backEvaluator) {
			var property = DependencyPropertyDescriptor.FromName(targetPropertyName, GetType(), GetType());
			if(property == null)
				return null;
			var mode = backEvaluator != null ? BindingMode.TwoWay : BindingMode.OneWay;
			try {
				SetBinding(property, propertyNames, evaluator, backEvaluator, mode);
			}
			catch(InvalidOperationException) {
				SetBinding(property, propertyNames, evaluator, backEvaluator, BindingMode.OneWay);
			}
			return () => {
				BindingOperations.ClearBinding(this, property.DependencyProperty);
			};
		}
		/// <summary>
		/// With no property names the target is bound one-way to the DataContext, and the converter
		/// evaluates the expression with no values.
		/// One name uses a single binding that supports conversion back. Two or more names use a
		/// MultiBinding.
		/// </summary>
		void SetBinding(DependencyPropertyDescriptor property, string[] propertyNames, Func<object[], object> evaluator, Func<object, object> backEvaluator, BindingMode mode) {
			// With no source path, WPF binds to the DataContext itself. The converter ignores that
			// value and calls the evaluator with an empty array.
			if(!propertyNames.Any()) {
				SetBinding(property.DependencyProperty, new Binding() {
					Mode = BindingMode.OneWay,
					Converter = new CriteriaConverter(x => evaluator(new object[0]), null),
				});
				return;
			}
			// The single source value reaches the evaluator as a one-element array.
			// ValidatesOnExceptions turns exceptions raised while updating the source into
			// validation errors.
			if(propertyNames.Length == 1) {
				var binding = new Binding(propertyNames.Single()) {
					Mode = mode,
					Converter = new CriteriaConverter(evaluator, backEvaluator),
					ValidatesOnExceptions = true,
				};
				SetBinding(property.DependencyProperty, binding);
				return;
			}
			// Each name becomes a child binding in the same mode. The multi-converter passes the
			// values to the evaluator in the order of propertyNames.
			var multiBinding = new MultiBinding() {
				Mode = mode,
				Converter = new CriteriaMultiConverter(evaluator)
			};
			propertyNames.Select(name => new Binding(name) { Mode = mode, ValidatesOnExceptions = true }).ForEach(x => multiBinding.Bindings.Add(x));
			SetBinding(property.DependencyProperty, multiBinding);
		}
		/// <summary>
		/// Deserialization creates and indexes collection items through the controller's static
		/// helpers. Subclasses can change the indexing step by overriding AddCollectionItem.
		/// </summary>
		object IXtraSupportDeserializeCollectionItem.CreateCollectionItem(string propertyName, XtraItemEventArgs e) {
			return DiagramItemController.CreateCollectionItem(propertyName, e);
		}
		void IXtraSupportDeserializeCollectionItem.SetIndexCollectionItem(string propertyName, XtraSetItemIndexEventArgs e) {
			AddCollectionItem(propertyName, e);
		}
		protected virtual void AddCollectionItem(string propertyName, XtraSetItemIndexEventArgs e) {
			DiagramItemController.SetIndexCollectionItem(propertyName, e);
		}
		bool IDiagramItem.AreSubordinatesVisible {
			get { return AreSubordinatesVisible; }
			set { AreSubordinatesVisible = value; }
		}
		/// <summary>
		/// Maps the controller's computed visibility onto the WPF Visibility property.
		/// </summary>
		void IDiagramItem.UpdateVisibility() {
			Visibility = Controller.ActualIsVisible.ToVisibility();
		}
		/// <summary>
		/// For items of type T, AreSubordinatesVisible defaults to false and is coerced to false,
		/// so any value assigned to it stays false.
		/// </summary>
		internal static void HideAreSubordinatesVisibleProperty<T>() {
			AreSubordinatesVisiblePropertyKey.OverrideMetadata(typeof(T),
				new FrameworkPropertyMetadata(false, null, (d, o) => false));
		}
		/// <summary>
		/// Runs a layout pass by hand: measure with unlimited space, then arrange at Position with
		/// the desired size. This gives the item an actual size without waiting for the normal
		/// layout pass.
		/// </summary>
		void IDiagramItem.UpdateActualSize() {
			Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
			Arrange(new Rect(Position, DesiredSize));
		}
		DiagramPointCollection IDiagramItem.ActualConnectionPoints {
			get { return ActualConnectionPoints; }
			set { ActualConnectionPoints = value; }
		}
		#endregion IDiagramItem
		#region Public API
		/// <summary>
		/// Changes to Position and Angle are marked as affecting connector routing through the
		/// CustomAction attribute.
		/// </summary>
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,Position"), DiagramCategory(DiagramCategory.Layout), CustomAction(typeof(ActionAffectsConnectorsRouting))]
		public Point Position {
			get { return (Point)GetValue(PositionProperty); }
			set { SetValue(PositionProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,Angle"), DiagramCategory(DiagramCategory.Angle), CustomAction(typeof(ActionAffectsConnectorsRouting))]
		public double Angle {
			get { return (double)GetValue(AngleProperty); }
			set { SetValue(AngleProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,Weight"), EditorBrowsable(EditorBrowsableState.Never)]
		public double Weight {
			get { return (double)GetValue(WeightProperty); }
			set { SetValue(WeightProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanDelete"), DiagramCategory(DiagramCategory.Interaction)]
		public bool CanDelete {
			get { return (bool)GetValue(CanDeleteProperty); }
			set { SetValue(CanDeleteProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanDeleteWithoutParent"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanDeleteWithoutParent {
			get { return (bool?)GetValue(CanDeleteWithoutParentProperty); }
			set { SetValue(CanDeleteWithoutParentProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanEdit"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanEdit {
			get { return (bool?)GetValue(CanEditProperty); }
			set { SetValue(CanEditProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanResize"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanResize {
			get { return (bool?)GetValue(CanResizeProperty); }
			set { SetValue(CanResizeProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,AffectedByLayoutAlgorithms"), DiagramCategory(DiagramCategory.Interaction)]
		public bool AffectedByLayoutAlgorithms {
			get { return (bool)GetValue(AffectedByLayoutAlgorithmsProperty); }
			set { SetValue(AffectedByLayoutAlgorithmsProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanAttachConnectorBeginPoint"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanAttachConnectorBeginPoint {
			get { return (bool?)GetValue(CanAttachConnectorBeginPointProperty); }
			set { SetValue(CanAttachConnectorBeginPointProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanAttachConnectorEndPoint"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanAttachConnectorEndPoint {
			get { return (bool?)GetValue(CanAttachConnectorEndPointProperty); }
			set { SetValue(CanAttachConnectorEndPointProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanMove"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanMove {
			get { return (bool?)GetValue(CanMoveProperty); }
			set { SetValue(CanMoveProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanChangeParent"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanChangeParent {
			get { return (bool?)GetValue(CanChangeParentProperty); }
			set { SetValue(CanChangeParentProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanCopy"), DiagramCategory(DiagramCategory.Interaction)]
		public bool CanCopy {
			get { return (bool)GetValue(CanCopyProperty); }
			set { SetValue(CanCopyProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanCopyWithoutParent"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanCopyWithoutParent {
			get { return (bool?)GetValue(CanCopyWithoutParentProperty); }
			set { SetValue(CanCopyWithoutParentProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanRotate"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanRotate {
			get { return (bool?)GetValue(CanRotateProperty); }
			set { SetValue(CanRotateProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanSnapToThisItem"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanSnapToThisItem {
			get { return (bool?)GetValue(CanSnapToThisItemProperty); }
			set { SetValue(CanSnapToThisItemProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanSnapToOtherItems"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanSnapToOtherItems {
			get { return (bool?)GetValue(CanSnapToOtherItemsProperty); }
			set { SetValue(CanSnapToOtherItemsProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanSelect"), DiagramCategory(DiagramCategory.Interaction)]
		public bool? CanSelect {
			get { return (bool?)GetValue(CanSelectProperty); }
			set { SetValue(CanSelectProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,Anchors"), DiagramCategory(DiagramCategory.Layout)]
		public Sides Anchors {
			get { return (Sides)GetValue(AnchorsProperty); }
			set { SetValue(AnchorsProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,SelectionLayer"), Browsable(false)]
		public ISelectionLayer SelectionLayer {
			get { return (ISelectionLayer)GetValue(SelectionLayerProperty); }
			set { SetValue(SelectionLayerProperty, value); }
		}
		void OnSelectionLayerChanged()
		{ }
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,Stroke"), DiagramCategory(DiagramCategory.Appearance), Browsable(false)]
		public Brush Stroke {
			get { return (Brush)GetValue(StrokeProperty); }
			set { SetValue(StrokeProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,StrokeThickness"), DiagramCategory(DiagramCategory.Appearance), Browsable(false)]
		public double StrokeThickness {
			get { return (double)GetValue(StrokeThicknessProperty); }
			set { SetValue(StrokeThicknessProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,StrokeDashArray"), DiagramCategory(DiagramCategory.Appearance), Browsable(false)]
		public DoubleCollection StrokeDashArray {
			get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
			set { SetValue(StrokeDashArrayProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,ThemeStyleId"), Browsable(false)]
		public DiagramItemStyleId ThemeStyleId {
			get { return (DiagramItemStyleId)GetValue(ThemeStyleIdProperty); }
			set { SetValue(ThemeStyleIdProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CustomStyleId"), Browsable(false)]
		public object CustomStyleId {
			get { return GetValue(CustomStyleIdProperty); }
			set { SetValue(CustomStyleIdProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,ForegroundId"), Browsable(false)]
		public DiagramThemeColorId? ForegroundId {
			get { return (DiagramThemeColorId?)GetValue(ForegroundIdProperty); }
			set { SetValue(ForegroundIdProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,BackgroundId"), Browsable(false)]
		public DiagramThemeColorId? BackgroundId {
			get { return (DiagramThemeColorId?)GetValue(BackgroundIdProperty); }
			set { SetValue(BackgroundIdProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,StrokeId"), Browsable(false)]
		public DiagramThemeColorId? StrokeId {
			get { return (DiagramThemeColorId?)GetValue(StrokeIdProperty); }
			set { SetValue(StrokeIdProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,ConnectionPoints"), Browsable(false)]
		public DiagramPointCollection ConnectionPoints {
			get { return (DiagramPointCollection)GetValue(ConnectionPointsProperty); }
			set { SetValue(ConnectionPointsProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,TemplateName"), Browsable(false)]
		public string TemplateName {
			get { return (string)GetValue(TemplateNameProperty); }
			set { SetValue(TemplateNameProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,TemplateCondition"), Browsable(false)]
		public string TemplateCondition {
			get { return (string)GetValue(TemplateConditionProperty); }
			set { SetValue(TemplateConditionProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,MoveWithSubordinates"), DiagramCategory(DiagramCategory.Interaction)]
		public bool MoveWithSubordinates {
			get { return (bool)GetValue(MoveWithSubordinatesProperty); }
			set { SetValue(MoveWithSubordinatesProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CanHideSubordinates"), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public bool CanHideSubordinates {
			get { return (bool)GetValue(CanHideSubordinatesProperty); }
			set { SetValue(CanHideSubordinatesProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CollapseButtonVisibilityMode"), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public CollapseButtonVisibilityMode CollapseButtonVisibilityMode {
			get { return (CollapseButtonVisibilityMode)GetValue(CollapseButtonVisibilityModeProperty); }
			set { SetValue(CollapseButtonVisibilityModeProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CollapseButtonPosition"), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public Point CollapseButtonPosition {
			get { return (Point)GetValue(CollapseButtonPositionProperty); }
			set { SetValue(CollapseButtonPositionProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CollapseButtonVerticalAlignment"), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public Alignment CollapseButtonVerticalAlignment {
			get { return (Alignment)GetValue(CollapseButtonVerticalAlignmentProperty); }
			set { SetValue(CollapseButtonVerticalAlignmentProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CollapseButtonHorizontalAlignment"), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public Alignment CollapseButtonHorizontalAlignment {
			get { return (Alignment)GetValue(CollapseButtonHorizontalAlignmentProperty); }
			set { SetValue(CollapseButtonHorizontalAlignmentProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,CollapseButtonOffset"), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public Point CollapseButtonOffset {
			get { return (Point)GetValue(CollapseButtonOffsetProperty); }
			set { SetValue(CollapseButtonOffsetProperty, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,IsTextEditMode"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsTextEditMode {
			get { return (bool)GetValue(IsTextEditModeProperty); }
			private set { SetValue(IsTextEditModePropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,AreSubordinatesVisible"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DiagramCategory(DiagramCategory.CanHideSubordinates)]
		public bool AreSubordinatesVisible {
			get { return (bool)GetValue(AreSubordinatesVisibleProperty); }
			private set { SetValue(AreSubordinatesVisiblePropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,IsSelected"), Browsable(false)]
		public bool IsSelected {
			get { return (bool)GetValue(IsSelectedProperty); }
			private set { SetValue(IsSelectedPropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,ActualPadding"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Thickness ActualPadding {
			get { return (Thickness)GetValue(ActualPaddingProperty); }
			private set { SetValue(ActualPaddingPropertyKey, value); }
		}
		[DXDescription("DevExpress.Garsator.Diagram.DiagramItem,ActualConnectionPoints"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DiagramPointCollection ActualConnectionPoints {
			get { return (DiagramPointCollection)GetValue(ActualConnectionPointsProperty); }
			private set { SetValue(ActualConnectionPointsPropertyKey, value); }
		}
		#endregion
		private static void FixPropertyValues() {
		}
		/// <summary>
		/// Empty hooks that subclasses override to react to editor, content, initialization, add,
		/// bounds, adorner and editable-property events for this item.
		/// </summary>
		protected internal virtual void OnShowingEditor(DiagramShowingEditorEventArgs e) { }
		protected internal virtual void OnClosedEditor(DiagramClosedEditorEventArgs e) { }
		protected internal virtual void OnContentChanged(DiagramItemContentChangedEventArgs e) { }
		protected internal virtual void OnInitializing(DiagramItemInitializingEventArgs e) { }
		protected internal virtual void OnAddingNew(DiagramAddingNewItemEventArgs e) { }
		protected internal virtual void OnBoundsChanged(DiagramItemBoundsChangedEventArgs e) { }
		internal virtual void OnCustomAdorners(DiagramCustomItemAdornersEventArgs e) { }
		protected internal virtual void OnCustomGetEditablePropertiesCacheKey(DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs e) { }
		protected internal virtual void OnCustomGetEditableProperties(DiagramCustomGetEditableItemPropertiesEventArgs e) { }
		/// <summary>
		/// IsTabStop, Tag and DataContext pass straight through to the control's own properties.
		/// </summary>
		bool IDiagramItem.IsTabStop {
			get { return base.IsTabStop; }
			set { base.IsTabStop = value; }
		}
		object IDiagramItem.Tag { 
			get { return Tag; }
			set { Tag = value; }
		}
		object IDiagramItem.DataContext { get { return DataContext; } set { DataContext = value; } }
		#region
		/// <summary>
		/// Used only for multi-name bindings. The evaluator's result is cast to the binding's
		/// target type by TypeCastHelper.TryCast. Converting back is not supported and throws.
		/// </summary>
		class CriteriaMultiConverter : IMultiValueConverter {
			readonly Func<object[], object> evaluator;
			public CriteriaMultiConverter(Func<object[], object> evaluator) {
				this.evaluator = evaluator;
			}
			object IMultiValueConverter.Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
				object result = evaluator(values);
				return TypeCastHelper.TryCast(result, targetType);
			}
			object[] IMultiValueConverter.ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
				throw new NotSupportedException();
			}
		}
		/// <summary>
		/// Wraps the single bound value into an array for the evaluator and returns the result
		/// without casting it. ConvertBack calls the back evaluator. That evaluator is null only
		/// for the DataContext binding, which is one-way, so WPF never calls ConvertBack for it.
		/// </summary>
		class CriteriaConverter : IValueConverter {
			readonly Func<object[], object> evaluator;
			readonly Func<object, object> backEvaluator;
			public CriteriaConverter(Func<object[], object> evaluator, Func<object, object> backEvaluator) {
				this.evaluator = evaluator;
				this.backEvaluator = backEvaluator;
			}
			object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
				return evaluator(value.YieldToArray());
			}
			object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
				return backEvaluator(value);
			}
		}
		#endregion
	}
}
