/*
 * Defines a WPF diagram container whose settings are held in dependency properties. Changes to
 * layout, shape, padding, collapse and permission properties are sent to a
 * DiagramContainerController, which the sealed factory guarantees is the controller type. The
 * class implements IDiagramContainer, IDiagramShapeBase and IDiagramItem explicitly, converting
 * platform types such as Brush and Thickness to and from core types such as BrushInfo and
 * ThicknessInfo. Several computed values (collapse button bounds and visibility, ShapeGeometry,
 * EditorBounds) are read-only to ordinary callers and are written only through those interface
 * members. The static constructor must register every property before any instance exists, and
 * each change callback reaches the controller through the instance.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Diagnostics;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram.Native;

namespace DevExpress.Garsator.Diagram {
    /// <summary>
    /// The template part declares that a control template may supply a Canvas named ItemsPanel, and
    /// the ItemContentProperty attribute names Header as the item's content property.
    /// </summary>
    [TemplatePart(Name = "ItemsPanel", Type = typeof(Canvas)), ItemContentProperty("Header")]
    public class DiagramContainer : DiagramContainerBase, IDiagramContainer, IDiagramContainerBase, IDiagramItem, IDiagramShapeBase {
        const string CollapseButtonName = "PART_CollapseButton";
        /// <summary>
        /// Each read-only property is split into a public DependencyProperty, used for reading and
        /// binding, and a private DependencyPropertyKey, which is the only handle SetValue accepts
        /// for writing. These three pairs are filled by the registrator chain at the end of the
        /// static constructor, not by explicit Register calls.
        /// </summary>
        public static readonly DependencyProperty ActualCollapseContainerButtonWidthProperty;
        static readonly DependencyPropertyKey ActualCollapseContainerButtonWidthPropertyKey;
        public static readonly DependencyProperty ActualCollapseContainerButtonHeightProperty;
        static readonly DependencyPropertyKey ActualCollapseContainerButtonHeightPropertyKey;
        public static readonly DependencyProperty ActualCollapseContainerButtonPositionProperty;
        static readonly DependencyPropertyKey ActualCollapseContainerButtonPositionPropertyKey;
        public static readonly DependencyProperty ShapeProperty;
        public static readonly DependencyProperty HeaderProperty;
        public static readonly DependencyProperty ContentBackgroundProperty;
        public static readonly DependencyProperty HeaderPaddingProperty;
        public static readonly DependencyProperty ShowHeaderProperty;
        public static readonly DependencyProperty DragModeProperty;
        public static readonly DependencyProperty CanAddItemsProperty;
        public static readonly DependencyProperty ItemsCanAttachConnectorBeginPointProperty;
        public static readonly DependencyProperty ItemsCanAttachConnectorEndPointProperty;
        public static readonly DependencyProperty ItemsCanSelectProperty;
        public static readonly DependencyProperty ItemsCanEditProperty;
        public static readonly DependencyProperty ItemsCanMoveProperty;
        public static readonly DependencyProperty ItemsCanResizeProperty;
        public static readonly DependencyProperty ItemsCanRotateProperty;
        public static readonly DependencyProperty ItemsCanSnapToOtherItemsProperty;
        public static readonly DependencyProperty ItemsCanSnapToThisItemProperty;
        public static readonly DependencyProperty ItemsCanChangeParentProperty;
        public static readonly DependencyProperty ItemsCanCopyWithoutParentProperty;
        public static readonly DependencyProperty ItemsCanDeleteWithoutParentProperty;
        public static readonly DependencyProperty IsCollapsedProperty;
        public static readonly DependencyProperty CanCollapseProperty;
        public static readonly DependencyProperty CollapseContainerButtonSizeProperty;
        public static readonly DependencyProperty CollapseContainerButtonPaddingProperty;
        public static readonly DependencyProperty ClipItemsToBoundsProperty;
        /// <summary>
        /// This pair and the ShapeGeometry and EditorBounds pairs follow the same pattern: the key
        /// is created first by RegisterReadOnly, and the public property is taken from the key.
        /// </summary>
        static readonly DependencyPropertyKey ActualIsContainerCollapseButtonVisiblePropertyKey;
        public static readonly DependencyProperty ActualIsContainerCollapseButtonVisibleProperty;
        static readonly DependencyPropertyKey ShapeGeometryPropertyKey;
        public static readonly DependencyProperty ShapeGeometryProperty;
        static readonly DependencyPropertyKey EditorBoundsPropertyKey;
        public static readonly DependencyProperty EditorBoundsProperty;

        /// <summary>
        /// Static readonly fields can be assigned only here, including through the registrator's
        /// out parameters. Every property must be registered before the first instance is built,
        /// because the CLR wrappers and callbacks read these fields.
        /// </summary>
        static DiagramContainer() {
            // The default shape is StandardContainers.Plain. Every new value first passes through
            // the controller's CoerceShape, so the value stored can differ from the one assigned.
            // After the stored value changes, UpdateShape(true) rebuilds the shape.
            ShapeProperty = DependencyProperty.Register("Shape", typeof(ContainerShapeDescription), typeof(DiagramContainer),
                new PropertyMetadata(StandardContainers.Plain, (d, e) => ((DiagramContainerController)((DiagramContainer)d).Controller).UpdateShape(true), (d, o) => ((DiagramContainerController)((DiagramContainer)d).Controller).CoerceShape((ContainerShapeDescription)o)));
            // Header text feeds layout, so any change, including to or from null, calls
            // NotifyLayoutChanged. The font overrides below do the same, because they change how
            // the text measures.
            HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(DiagramContainer),
                new PropertyMetadata((string)null, (d, e) => ((DiagramContainer)d).NotifyLayoutChanged()));
            // There is no change callback here. The brush is read when needed, including through
            // IDiagramContainer.ContentBackground as a core BrushInfo.
            ContentBackgroundProperty =
                DependencyProperty.Register("ContentBackground", typeof(Brush), typeof(DiagramContainer),
                    new PropertyMetadata((Brush)null));
            // The default is a zero Thickness. ContentPadding returns this same value, so the
            // controller's OnPaddingChanged is the point where both the header and the content
            // inset are refreshed.
            HeaderPaddingProperty = DependencyProperty.Register("HeaderPadding", typeof(Thickness), typeof(DiagramContainer),
                new PropertyMetadata(
                    new Thickness(0, 0, 0, 0), (d, e) => ((DiagramContainerController)((DiagramContainer)d).Controller).OnPaddingChanged()));
            // The header is hidden by default. Toggling it lets the controller react through
            // OnShowHeaderChanged.
            ShowHeaderProperty = DependencyProperty.Register("ShowHeader", typeof(bool), typeof(DiagramContainer),
                new PropertyMetadata(false, (d, e) => ((DiagramContainer)d).Controller.OnShowHeaderChanged()));
            // The default drag mode is ByHeader. There is no callback, so the value takes effect
            // the next time a drag reads it.
            DragModeProperty =
                DependencyProperty.Register("DragMode", typeof(ContainerDragMode), typeof(DiagramContainer),
                    new PropertyMetadata(ContainerDragMode.ByHeader));
            // This and the attach, select and edit flags below have no callbacks, so code reads
            // them when it needs them.
            CanAddItemsProperty =
                DependencyProperty.Register("CanAddItems", typeof(bool), typeof(DiagramContainer), new PropertyMetadata(true));
            ItemsCanAttachConnectorBeginPointProperty =
                DependencyProperty.Register("ItemsCanAttachConnectorBeginPoint", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            ItemsCanAttachConnectorEndPointProperty =
                DependencyProperty.Register("ItemsCanAttachConnectorEndPoint", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            ItemsCanSelectProperty =
                DependencyProperty.Register("ItemsCanSelect", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            ItemsCanEditProperty =
                DependencyProperty.Register("ItemsCanEdit", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            // Only the move, resize, rotate, change-parent, copy-without-parent and
            // delete-without-parent flags call NotifyInteractionAndSelectionCommandsChanged. Those
            // six affect which commands are available for the current selection.
            ItemsCanMoveProperty =
                DependencyProperty.Register("ItemsCanMove", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true, (d, e) => ((DiagramContainer)d).NotifyInteractionAndSelectionCommandsChanged()));
            ItemsCanResizeProperty =
                DependencyProperty.Register("ItemsCanResize", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true, (d, e) => ((DiagramContainer)d).NotifyInteractionAndSelectionCommandsChanged()));
            ItemsCanRotateProperty =
                DependencyProperty.Register("ItemsCanRotate", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true, (d, e) => ((DiagramContainer)d).NotifyInteractionAndSelectionCommandsChanged()));
            // The snapping flags default to true and have no callback, so a change applies at the
            // next snap check.
            ItemsCanSnapToOtherItemsProperty =
                DependencyProperty.Register("ItemsCanSnapToOtherItems", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            ItemsCanSnapToThisItemProperty =
                DependencyProperty.Register("ItemsCanSnapToThisItem", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            ItemsCanChangeParentProperty =
                DependencyProperty.Register("ItemsCanChangeParent", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true, (d, e) => ((DiagramContainer)d).NotifyInteractionAndSelectionCommandsChanged()));
            ItemsCanCopyWithoutParentProperty =
                DependencyProperty.Register("ItemsCanCopyWithoutParent", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true, (d, e) => ((DiagramContainer)d).NotifyInteractionAndSelectionCommandsChanged()));
            ItemsCanDeleteWithoutParentProperty =
                DependencyProperty.Register("ItemsCanDeleteWithoutParent", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true, (d, e) => ((DiagramContainer)d).NotifyInteractionAndSelectionCommandsChanged()));
            // Collapsing is off by default. Each change is passed to the controller's
            // OnIsCollapsedChanged.
            IsCollapsedProperty =
                DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(false, (d, e) => ((DiagramContainer)d).Controller.OnIsCollapsedChanged()));
            // CanCollapse defaults to false and reports changes through OnCanCollapseChanged.
            CanCollapseProperty =
                DependencyProperty.Register("CanCollapse", typeof(bool), typeof(DiagramContainer), new PropertyMetadata(false,
                    (d, e) => ((DiagramContainer)d).Controller.OnCanCollapseChanged()));
            // The button size is nullable, so "not set" (null, the default) is distinct from any
            // concrete size. Each change notifies the controller.
            CollapseContainerButtonSizeProperty =
                DependencyProperty.Register("CollapseContainerButtonSize", typeof(Size?), typeof(DiagramContainer), new PropertyMetadata(null,
                    (d, e) => ((DiagramContainer)d).Controller.OnCollapseContainerButtonSizeChanged()));
            // The button padding is nullable for the same reason. It is exposed to the core as
            // ThicknessInfo? through IDiagramContainer.
            CollapseContainerButtonPaddingProperty =
                DependencyProperty.Register("CollapseContainerButtonPadding", typeof(Thickness?), typeof(DiagramContainer), new PropertyMetadata(null,
                    (d, e) => ((DiagramContainer)d).Controller.OnCollapseContainerButtonPaddingChanged()));
            // ClipItemsToBounds defaults to true and has no callback. It is also reachable through
            // IDiagramItem.ClipItemsToBounds.
            ClipItemsToBoundsProperty =
                DependencyProperty.Register("ClipItemsToBounds", typeof(bool), typeof(DiagramContainer),
                    new PropertyMetadata(true));
            // The visibility value is read-only and defaults to false. It is written through
            // IDiagramContainer, and its change callback reports back to the controller.
            ActualIsContainerCollapseButtonVisiblePropertyKey =
                DependencyProperty.RegisterReadOnly("ActualIsContainerCollapseButtonVisible", typeof(bool),
                    typeof(DiagramContainer),
                    new PropertyMetadata(false, (d, e) => ((DiagramContainer)d).Controller.OnActualIsContainerCollapseButtonVisibleChanged()));
            ActualIsContainerCollapseButtonVisibleProperty = ActualIsContainerCollapseButtonVisiblePropertyKey.DependencyProperty;
            // ShapeGeometry starts as null until the shape is computed and set through
            // IDiagramShapeBase.ShapeGeometry.
            ShapeGeometryPropertyKey = DependencyProperty.RegisterReadOnly("ShapeGeometry", typeof(ShapeGeometry), typeof(DiagramContainer), new PropertyMetadata((ShapeGeometry)null));
            ShapeGeometryProperty = ShapeGeometryPropertyKey.DependencyProperty;
            // new Rect() is a zero-size rectangle at (0,0), not Rect.Empty, so code reading
            // EditorBounds before it is set sees a real, zero-area rectangle.
            EditorBoundsPropertyKey = DependencyProperty.RegisterReadOnly("EditorBounds", typeof(Rect), typeof(DiagramContainer),
                new PropertyMetadata(new Rect()));
            EditorBoundsProperty = EditorBoundsPropertyKey.DependencyProperty;

            FixPropertyValues();
            // The lambdas select the CLR properties by name, and the out parameters fill the three
            // pairs of button-bound fields. The font size, weight and family overrides add a
            // NotifyLayoutChanged call because header measurement depends on them. Content
            // alignment defaults to Center on both axes, ClipToBounds defaults to false for this
            // type, and OverrideDefaultStyleKey makes theme style lookup use DiagramContainer.
            DependencyPropertyRegistrator<DiagramContainer>.New().
                RegisterReadOnly(x => x.ActualCollapseContainerButtonWidth, out ActualCollapseContainerButtonWidthPropertyKey, out ActualCollapseContainerButtonWidthProperty).
                RegisterReadOnly(x => x.ActualCollapseContainerButtonHeight, out ActualCollapseContainerButtonHeightPropertyKey, out ActualCollapseContainerButtonHeightProperty).
                RegisterReadOnly(x => x.ActualCollapseContainerButtonPosition, out ActualCollapseContainerButtonPositionPropertyKey, out ActualCollapseContainerButtonPositionProperty).
                OverrideMetadata(Control.FontSizeProperty, (x => x.NotifyLayoutChanged())).
                OverrideMetadata(Control.FontWeightProperty, (x => x.NotifyLayoutChanged())).
                OverrideMetadata(Control.FontFamilyProperty, (x => x.NotifyLayoutChanged())).
                OverrideMetadata(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center).
                OverrideMetadata(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Center).
                OverrideMetadata(UIElement.ClipToBoundsProperty, false).
                OverrideDefaultStyleKey();
        }
        /// <summary>
        /// This hides the base Controller with a typed view. Because of the as-cast, the result is
        /// null if the base controller is some other type. CreateItemController below is sealed so
        /// that this does not happen through subclassing.
        /// </summary>
        protected internal new DiagramContainerController Controller { get { return base.Controller as DiagramContainerController; } }
        /// <summary>
        /// The inset applied to contained content is HeaderPadding, which is why HeaderPadding's
        /// change callback goes through the controller.
        /// </summary>
        internal override Thickness ContentPadding => HeaderPadding;
        /// <summary>
        /// The method is sealed so a subclass can customize its controller only by overriding
        /// CreateContainerController. That keeps the cast in Controller and the property callbacks
        /// valid.
        /// </summary>
        protected sealed override DiagramItemController CreateItemController() {
            return CreateContainerController();
        }
        /// <summary>
        /// Override this to supply a derived DiagramContainerController. The instance passed is
        /// this container.
        /// </summary>
        protected virtual DiagramContainerController CreateContainerController() {
            return new DiagramContainerController(this);
        }
        /// <summary>
        /// Takes one Rect from the controller and splits it into three read-only properties that a
        /// template can bind to. For example, a result of Rect(10, 4, 16, 16) gives position
        /// (10,4), width 16 and height 16. It is reached only through the explicit
        /// IDiagramContainer member below.
        /// </summary>
        void UpdateContainerCollapseButtonBounds() {
            Rect res = Controller.GetActualCollapseButtonBounds();
            ActualCollapseContainerButtonPosition = res.Location;
            ActualCollapseContainerButtonWidth = res.Width;
            ActualCollapseContainerButtonHeight = res.Height;
        }
        /// <summary>
        /// For the core shape logic, the container's text content is its Header.
        /// </summary>
        string IDiagramShapeBase.ContentBase => Header;
        ShapeDescriptionBase IDiagramShapeBase.ShapeBase => Shape;
        /// <summary>
        /// The explicit setters are the only public path into the private setters of ShapeGeometry
        /// and EditorBounds, so core code can write values that other callers can only read.
        /// </summary>
        ShapeGeometry IDiagramShapeBase.ShapeGeometry { get => ShapeGeometry; set => ShapeGeometry = value; }
        Rect IDiagramShapeBase.EditorBounds { get => EditorBounds; set => EditorBounds = value; }
        /// <summary>
        /// Converts between the WPF Brush and the core BrushInfo in both directions on every
        /// access. Nothing is cached, so each read builds a new converted value.
        /// </summary>
        BrushInfo IDiagramContainer.ContentBackground { get => ContentBackground.ToCoreBrush(); set => ContentBackground = value.ToPlatformBrush(); }
        /// <summary>
        /// HeaderPadding is exposed to the core as ThicknessInfo. Setting it through this member
        /// still runs the OnPaddingChanged callback.
        /// </summary>
        ThicknessInfo IDiagramContainer.HeaderPadding { get => HeaderPadding.ToCoreThickness(); set => HeaderPadding = value.ToPlatformThickness(); }
        /// <summary>
        /// This is the write path for the otherwise read-only visibility property. Setting it here
        /// triggers OnActualIsContainerCollapseButtonVisibleChanged.
        /// </summary>
        bool IDiagramContainer.ActualIsContainerCollapseButtonVisible {
            get => ActualIsContainerCollapseButtonVisible;
            set => ActualIsContainerCollapseButtonVisible = value;
        }
        ContainerLayout IDiagramContainerBase.Layout {
            get => Layout;
            set => Layout = value;
        }
        /// <summary>
        /// The nullable padding is converted with nullable-aware helpers, so the core sees
        /// ThicknessInfo? rather than a platform Thickness?.
        /// </summary>
        ThicknessInfo? IDiagramContainer.CollapseContainerButtonPadding {
            get => CollapseContainerButtonPadding.ToCoreNullableThickness();
            set => CollapseContainerButtonPadding = value.ToPlatformNullableThickness();
        }
        /// <summary>
        /// Lets the controller or core request that the three bound values be recomputed after
        /// something that affects the button's layout changes.
        /// </summary>
        void IDiagramContainer.UpdateContainerCollapseButtonBounds() => UpdateContainerCollapseButtonBounds();
        bool IDiagramItem.ClipItemsToBounds {
            get => ClipItemsToBounds;
            set => ClipItemsToBounds = value;
        }

        /// <summary>
        /// The button width is read-only and written only by UpdateContainerCollapseButtonBounds.
        /// </summary>
        public double ActualCollapseContainerButtonWidth {
            get { return (double)GetValue(ActualCollapseContainerButtonWidthProperty); }
            private set { SetValue(ActualCollapseContainerButtonWidthPropertyKey, value); }
        }

        public double ActualCollapseContainerButtonHeight {
            get { return (double)GetValue(ActualCollapseContainerButtonHeightProperty); }
            private set { SetValue(ActualCollapseContainerButtonHeightPropertyKey, value); }
        }

        /// <summary>
        /// The button's top-left location is the Location of the Rect returned by
        /// GetActualCollapseButtonBounds.
        /// </summary>
        public Point ActualCollapseContainerButtonPosition {
            get { return (Point)GetValue(ActualCollapseContainerButtonPositionProperty); }
            private set { SetValue(ActualCollapseContainerButtonPositionPropertyKey, value); }
        }
        /// <summary>
        /// The value returned can differ from the one set, because CoerceShape runs on each
        /// assignment.
        /// </summary>
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,Shape"),
        DiagramCategory(DiagramCategory.Layout)]
        public ContainerShapeDescription Shape {
            get { return (ContainerShapeDescription)GetValue(ShapeProperty); }
            set { SetValue(ShapeProperty, value); }
        }
        /// <summary>
        /// Setting the header re-runs layout. It is also the content text of IDiagramShapeBase.
        /// </summary>
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,Header"),
        DiagramCategory(DiagramCategory.Content)]
        public string Header {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ContentBackground")]
        public Brush ContentBackground {
            get { return (Brush)GetValue(ContentBackgroundProperty); }
            set { SetValue(ContentBackgroundProperty, value); }
        }

        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,HeaderPadding"),
        DiagramCategory(DiagramCategory.Appearance)]
        public Thickness HeaderPadding {
            get { return (Thickness)GetValue(HeaderPaddingProperty); }
            set { SetValue(HeaderPaddingProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ShowHeader"),
        DiagramCategory(DiagramCategory.Content)]
        public bool ShowHeader {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,DragMode"),
        DiagramCategory(DiagramCategory.Interaction)]
        public ContainerDragMode DragMode {
            get { return (ContainerDragMode)GetValue(DragModeProperty); }
            set { SetValue(DragModeProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,CanAddItems"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool CanAddItems {
            get { return (bool)GetValue(CanAddItemsProperty); }
            set { SetValue(CanAddItemsProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanAttachConnectorBeginPoint"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanAttachConnectorBeginPoint {
            get { return (bool)GetValue(ItemsCanAttachConnectorBeginPointProperty); }
            set { SetValue(ItemsCanAttachConnectorBeginPointProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanAttachConnectorEndPoint"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanAttachConnectorEndPoint {
            get { return (bool)GetValue(ItemsCanAttachConnectorEndPointProperty); }
            set { SetValue(ItemsCanAttachConnectorEndPointProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanSelect"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanSelect {
            get { return (bool)GetValue(ItemsCanSelectProperty); }
            set { SetValue(ItemsCanSelectProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanEdit"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanEdit {
            get { return (bool)GetValue(ItemsCanEditProperty); }
            set { SetValue(ItemsCanEditProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanMove"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanMove {
            get { return (bool)GetValue(ItemsCanMoveProperty); }
            set { SetValue(ItemsCanMoveProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanResize"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanResize {
            get { return (bool)GetValue(ItemsCanResizeProperty); }
            set { SetValue(ItemsCanResizeProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanRotate"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanRotate {
            get { return (bool)GetValue(ItemsCanRotateProperty); }
            set { SetValue(ItemsCanRotateProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanSnapToOtherItems"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanSnapToOtherItems {
            get { return (bool)GetValue(ItemsCanSnapToOtherItemsProperty); }
            set { SetValue(ItemsCanSnapToOtherItemsProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanSnapToThisItem"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanSnapToThisItem {
            get { return (bool)GetValue(ItemsCanSnapToThisItemProperty); }
            set { SetValue(ItemsCanSnapToThisItemProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanChangeParent"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanChangeParent {
            get { return (bool)GetValue(ItemsCanChangeParentProperty); }
            set { SetValue(ItemsCanChangeParentProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanCopyWithoutParent"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanCopyWithoutParent {
            get { return (bool)GetValue(ItemsCanCopyWithoutParentProperty); }
            set { SetValue(ItemsCanCopyWithoutParentProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ItemsCanDeleteWithoutParent"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool ItemsCanDeleteWithoutParent {
            get { return (bool)GetValue(ItemsCanDeleteWithoutParentProperty); }
            set { SetValue(ItemsCanDeleteWithoutParentProperty, value); }
        }
        /// <summary>
        /// Changing this value notifies the controller, which decides how the container's display
        /// follows.
        /// </summary>
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,IsCollapsed"),
        DiagramCategory(DiagramCategory.Content)]
        public bool IsCollapsed {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,CanCollapse"),
        DiagramCategory(DiagramCategory.Interaction)]
        public bool CanCollapse {
            get { return (bool)GetValue(CanCollapseProperty); }
            set { SetValue(CanCollapseProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,CollapseContainerButtonSize"),
        DiagramCategory(DiagramCategory.Content)]
        public Size? CollapseContainerButtonSize {
            get { return (Size?)GetValue(CollapseContainerButtonSizeProperty); }
            set { SetValue(CollapseContainerButtonSizeProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,CollapseContainerButtonPadding"),
        DiagramCategory(DiagramCategory.Content)]
        public Thickness? CollapseContainerButtonPadding {
            get { return (Thickness?)GetValue(CollapseContainerButtonPaddingProperty); }
            set { SetValue(CollapseContainerButtonPaddingProperty, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ClipItemsToBounds"),
        DiagramCategory(DiagramCategory.Layout)]
        public bool ClipItemsToBounds {
            get { return (bool)GetValue(ClipItemsToBoundsProperty); }
            set { SetValue(ClipItemsToBoundsProperty, value); }
        }

        /// <summary>
        /// This is hidden from property browsers because it is computed, not authored. Its setter
        /// is reached only through IDiagramContainer.
        /// </summary>
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ActualIsContainerCollapseButtonVisible"),
        System.ComponentModel.Browsable(false)]
        public bool ActualIsContainerCollapseButtonVisible {
            get { return (bool)GetValue(ActualIsContainerCollapseButtonVisibleProperty); }
            private set { SetValue(ActualIsContainerCollapseButtonVisiblePropertyKey, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,ShapeGeometry"),
        System.ComponentModel.Browsable(false)]
        public ShapeGeometry ShapeGeometry {
            get { return (ShapeGeometry)GetValue(ShapeGeometryProperty); }
            private set { SetValue(ShapeGeometryPropertyKey, value); }
        }
        [DXDescription("DevExpress.Garsator.Diagram.DiagramContainer,EditorBounds"),
        System.ComponentModel.Browsable(false)]
        public Rect EditorBounds {
            get { return (Rect)GetValue(EditorBoundsProperty); }
            private set { SetValue(EditorBoundsPropertyKey, value); }
        }
        static void FixPropertyValues() { }
        public DiagramContainer() {
        }
        /// <summary>
        /// Uses base.IsTabStop so the interface maps onto the inherited control property rather
        /// than any member of this class.
        /// </summary>
        bool IDiagramItem.IsTabStop {
            get { return base.IsTabStop; }
            set { base.IsTabStop = value; }
        }
        /// <summary>
        /// CanRotate is nullable here, so the interface carries three states: unset (null), true
        /// and false.
        /// </summary>
        bool? IDiagramItem.CanRotate {
            get { return CanRotate; }
            set { CanRotate = value; }
        }
        double IDiagramItem.Angle {
            get { return Angle; }
            set { Angle = value; }
        }
        object IDiagramItem.Tag {
            get { return Tag; }
            set { Tag = value; }
        }
        /// <summary>
        /// Forwards to the element's own DataContext, so setting it through IDiagramItem affects
        /// WPF data binding on this container the same way a direct assignment does.
        /// </summary>
        object IDiagramItem.DataContext {
            get { return DataContext; }
            set { DataContext = value; }
        }
    }
}
