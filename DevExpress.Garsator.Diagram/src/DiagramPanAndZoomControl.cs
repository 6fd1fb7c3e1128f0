/*
 * Shows a scaled-down map of a DiagramControl and lets the user pan and zoom the diagram with the
 * mouse over that map. DiagramPanAndZoomControl holds the Diagram property and hands it to the
 * PanAndZoomDiagramPresenter found in its template. The presenter listens to the diagram's load,
 * scroll and canvas-bounds events and redraws when they fire. On render it paints the diagram's
 * page background and root item through two VisualBrush instances into the map rectangle, and
 * records where the visible client area falls on that map. The next layout pass then places the
 * client and preview frame controls over the map. Mouse drags and clicks are passed to
 * PanZoomHelper, which turns them into offset and zoom changes on the diagram.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Printing.Core;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Diagram.Native;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Editors.Helpers;

namespace DevExpress.Garsator.Diagram {
    /// <summary>
    /// Host control: whichever diagram is assigned to Diagram is forwarded to the presenter part of
    /// the current template.
    /// </summary>
    [TemplatePart(Name = PART_DiagramPresenter, Type = typeof(PanAndZoomDiagramPresenter))]
    public class DiagramPanAndZoomControl : Control<DiagramPanAndZoomControl> {
        const string PART_DiagramPresenter = "PART_DiagramPresenter";
        PanAndZoomDiagramPresenter diagramPresenter;

        public DiagramControl Diagram {
            get { return (DiagramControl)GetValue(DiagramProperty); }
            set { SetValue(DiagramProperty, value); }
        }

        public static readonly DependencyProperty DiagramProperty;

        static DiagramPanAndZoomControl() {
            DependencyPropertyRegistrator<DiagramPanAndZoomControl>.New()
                .Register(x => x.Diagram, out DiagramProperty, default(DiagramControl),
                    (d, oldValue, newValue) => d.OnDiagramControlChanged(oldValue, newValue))
                ;
        }

        /// <summary>
        /// Forwards the new diagram to the presenter. Before the template is applied there is no
        /// presenter yet, so the value only takes effect later, when UpdateTemplateParts reads
        /// Diagram.
        /// </summary>
        public void OnDiagramControlChanged(DiagramControl oldValue, DiagramControl newValue) {
            diagramPresenter.Do(p => p.UpdateDiagram(newValue));
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateTemplateParts();
        }

        /// <summary>
        /// The order matters. The old presenter is given null first, so it drops its handlers on
        /// the diagram. The new part is then given the current Diagram.
        /// </summary>
        void UpdateTemplateParts() {
            diagramPresenter.Do(p => p.UpdateDiagram(null));
            diagramPresenter = (PanAndZoomDiagramPresenter)GetTemplateChild(PART_DiagramPresenter);
            diagramPresenter.Do(p => p.UpdateDiagram(Diagram));
        }
    }

    [TemplatePart(Name = PART_Canvas, Type = typeof(Canvas))]
    [TemplatePart(Name = PART_ClientFramePresenter, Type = typeof(PanAndZoomClientFramePresenter))]
    [TemplatePart(Name = PART_PreviewFramePresenter, Type = typeof(PanAndZoomPreviewFramePresenter))]
    public class PanAndZoomDiagramPresenter : Control<PanAndZoomDiagramPresenter> {
        const string PART_Canvas = "PART_Canvas";
        const string PART_ClientFramePresenter = "PART_ClientFramePresenter";
        const string PART_PreviewFramePresenter = "PART_PreviewFramePresenter";

        /// <summary>
        /// Pointer position and pan/zoom action captured at mouse down. Mouse move and mouse up
        /// compare against it, and mouse up sets its action back to None.
        /// </summary>
        readonly PanZoomState StartState;
        Canvas canvas;
        PanAndZoomClientFramePresenter clientFramePresenter;
        PanAndZoomPreviewFramePresenter previewFramePresenter;
        DiagramControl diagram;
        VisualBrush contentBrush;
        VisualBrush backgroundControlBrush;
        /// <summary>
        /// IsPressed is true from a left-button press until its release. DragStarted becomes true
        /// once the pointer moves past PanZoomHelper's drag threshold; a release without it counts
        /// as a click.
        /// </summary>
        bool IsPressed;
        bool DragStarted;
        /// <summary>
        /// Empty here means no preview frame is shown. UpdatePreviewFrame collapses the frame in
        /// that case.
        /// </summary>
        Rect previewFrameBounds = Rect.Empty;
        Rect clientFrameBounds = Rect.Empty;
        DiagramLocker FramesUpdateLocker { get; }

        /// <summary>
        /// The frame locker starts out locked. OnLayoutUpdated therefore moves no frames until Draw
        /// has computed clientFrameBounds and unlocked it.
        /// </summary>
        public PanAndZoomDiagramPresenter() {
            RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.LowQuality);
            StartState = new PanZoomState();
            FramesUpdateLocker = new DiagramLocker();
            FramesUpdateLocker.Lock();
            Loaded += OnLoaded;
            LayoutUpdated+=OnLayoutUpdated;
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            UpdateTemplateParts();
        }

        void UpdateTemplateParts() {
            canvas.Do(x => x.MouseWheel -= OnCanvasMouseWheel);
            canvas = (Canvas)GetTemplateChild(PART_Canvas);
            canvas.Do(x => x.MouseWheel += OnCanvasMouseWheel);
            clientFramePresenter = (PanAndZoomClientFramePresenter)GetTemplateChild(PART_ClientFramePresenter);
            previewFramePresenter = (PanAndZoomPreviewFramePresenter)GetTemplateChild(PART_PreviewFramePresenter);
        }

        /// <summary>
        /// Ctrl plus the wheel zooms the diagram, but only if the diagram allows zoom. Marking the
        /// event handled keeps the wheel from also reaching other handlers.
        /// </summary>
        void OnCanvasMouseWheel(object sender, MouseWheelEventArgs e) {
            if(diagram != null && diagram.AllowZoom && ModifierKeysHelper.GetKeyboardModifiers().HasFlag(ModifierKeys.Control)) { 
                e.Handled = true;
                diagram.ZoomFactor = diagram.Controller.ModifyZoomFactor(e.Delta);
            }
        }

        /// <summary>
        /// Rebuilds both brushes from the diagram's current visuals once the map is loaded, then
        /// requests a fresh render.
        /// </summary>
        void OnLoaded(object sender, RoutedEventArgs e) {
            if(diagram == null)
                return;
            CreateContentBrush();
            CreateBackgroundControlBrush();
            InvalidateVisual();
        }
        /// <summary>
        /// Runs once after each Draw has unlocked the locker. It lays out both frames from the
        /// bounds Draw stored, then locks again, so later layout passes skip the work until the
        /// next render.
        /// </summary>
        void OnLayoutUpdated(object sender, EventArgs e) {
            FramesUpdateLocker.DoIfNotLocked(() => {
                UpdateClientFrame();
                UpdatePreviewFrame();
                FramesUpdateLocker.Lock();
            });
        }
        /// <summary>
        /// The start state is recorded and the mouse captured. Because of the capture, move and up
        /// events keep arriving even when the pointer leaves the map during a drag.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e) {
            base.OnMouseDown(e);
            if(!AllowMouseActions() || !IsLeftButtonDown(e))
                return;
            IsPressed = true;
            PanZoomHelper.UpdatePanZoomState(StartState, diagram, e.GetPosition(this), ActualWidth, ActualHeight);
            CaptureMouse();
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Without a usable map, for example a zero size or no diagram, only the default cursor
            // is shown and no panning happens.
            if(!AllowMouseActions()) {
                Cursor = DiagramCursors.DefaultCursor;
                return;
            }
            var mousePosition = e.GetPosition(this);
            Cursor = PanZoomHelper.GetCursor(diagram, StartState, mousePosition, ActualWidth, ActualHeight, IsPressed).ToPlatformCursor();
            if(!IsPressed)
                return;
            if(PanZoomHelper.IsDragStarted(StartState, mousePosition))
                DragStarted = true;
            // The callback receives the preview rectangle, or null, which is stored as Empty. It
            // repositions or hides the preview frame and asks the client frame to redraw. A
            // non-empty result is the new client area and is applied to the diagram's offset and
            // zoom.
            var newClientFrameBounds = PanZoomHelper.GetClientAreaOnMouseMove(diagram, StartState, mousePosition, previewBounds => {
                previewFrameBounds = previewBounds ?? Rect.Empty;
                UpdatePreviewFrame();
                clientFramePresenter?.InvalidateVisual();
            });
            if(newClientFrameBounds != Rect.Empty)
                PanZoomHelper.UpdateOffsetAndZoom(newClientFrameBounds, diagram, StartState);
        }

        protected override void OnMouseUp(MouseButtonEventArgs e) {
            base.OnMouseUp(e);
            if(!AllowMouseActions() || !IsLeftButtonUp(e))
                return;
            // A release with no drag past the threshold is reported as a click; otherwise it ends
            // a drag. All press, drag and preview state is then reset so the next press starts
            // clean.
            PanZoomHelper.OnMouseUp(diagram, StartState, e.GetPosition(this), IsClickOccured(), () => { });
            ReleaseMouseCapture();
            StartState.MouseAction = PanZoomMouseAction.None;
            IsPressed = false;
            DragStarted = false;
            previewFrameBounds = Rect.Empty;
            clientFramePresenter?.InvalidateVisual();
            previewFramePresenter?.InvalidateVisual();
        }
        /// <summary>
        /// The client frame is shown only when drawing is possible, so it never sits over an empty
        /// map.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext) {
            var allowDraw = AllowDraw();
            SetClientFrameVisibility(allowDraw.ToVisibility());
            if(allowDraw)
                Draw(drawingContext);
            base.OnRender(drawingContext);
        }

        /// <summary>
        /// Stores the client area's rectangle in map coordinates for the next layout pass, paints
        /// the background under the diagram content, and then unlocks the locker so OnLayoutUpdated
        /// will place the frames.
        /// </summary>
        void Draw(DrawingContext drawingContext) {
            var diagramMapBounds = PanZoomHelper.GetMapBounds(diagram, ActualWidth, ActualHeight);
            clientFrameBounds = PanZoomHelper.ConvertToMapRect(diagram, ActualWidth, ActualHeight);
            UpdateBackground(drawingContext, diagramMapBounds);
            UpdateDiagramView(drawingContext, diagramMapBounds);
            FramesUpdateLocker.Unlock();
        }

        void UpdateBackground(DrawingContext drawingContext, Rect diagramMapBounds) {
            var actualPanZoomBounds = diagram.GetActualPanZoomBounds();
            var backgroundPrintBounds = diagram.GetBackgroundPrintBounds();
            // The background control has its own origin at the background print bounds' location.
            // Offsetting by the negated location moves the pan/zoom rectangle into that control's
            // coordinates before it is used as the Viewbox.
            backgroundControlBrush.Viewbox = actualPanZoomBounds.OffsetRect(backgroundPrintBounds.Location.InvertPoint());
            backgroundControlBrush.Viewport = diagramMapBounds;
            drawingContext.DrawRectangle(backgroundControlBrush, null, diagramMapBounds);
        }

        void UpdateDiagramView(DrawingContext drawingContext, Rect diagramMapBounds) {
            // The brush renders RootItem in its local space, so the pan/zoom bounds are passed
            // through RootItem's render transform to pick the matching region.
            contentBrush.Viewbox = diagram.RootItem.RenderTransform.TransformBounds(diagram.GetActualPanZoomBounds());
            contentBrush.Viewport = diagramMapBounds;
            drawingContext.DrawRectangle(contentBrush, null, diagramMapBounds);
        }

        void UpdateClientFrame() {
            clientFramePresenter.Do(p => SetFrameClipAndBounds(p, clientFrameBounds));
        }
        void UpdatePreviewFrame() {
            previewFramePresenter.Do(p => {
                if(previewFrameBounds == Rect.Empty)
                    p.Visibility = Visibility.Collapsed;
                else
                    SetFrameClipAndBounds(p, previewFrameBounds);
            });
        }

        /// <summary>
        /// Makes the frame visible, expands its bounds outward by half of each border width, and
        /// clips it to the presenter's area.
        /// </summary>
        void SetFrameClipAndBounds(Control frame, Rect bounds) {
            frame.Visibility = Visibility.Visible;
            var actualFrameBounds = GetActualFrameBounds(bounds, frame.BorderThickness);
            frame.SetBounds(actualFrameBounds);
            frame.Clip = GetClipGeometry(actualFrameBounds);
        }

        /// <summary>
        /// Example: a border of 3 on each side gives an offset of 2 (1.5 rounded away from zero),
        /// so the rectangle grows by 2 on every side. The frame's border then straddles the exact
        /// bounds instead of lying inside them.
        /// </summary>
        Rect GetActualFrameBounds(Rect bounds, Thickness borderThickness) {
            var actualBorderThickness = new Thickness(GetFrameOffset(borderThickness.Left), GetFrameOffset(borderThickness.Top), GetFrameOffset(borderThickness.Right), GetFrameOffset(borderThickness.Bottom));
            return bounds.InflateRect(actualBorderThickness.ToCoreThickness());
        }

        static double GetFrameOffset(double offset) {
            return Math.Round(offset / 2, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Mouse actions require a non-zero size, a diagram, and map bounds that form a real
        /// rectangle.
        /// </summary>
        bool AllowMouseActions() {
            return ActualWidth > 0 && ActualHeight > 0 && IsMapBoundsValid();
        }

        bool IsMapBoundsValid() {
            return diagram != null && !PanZoomHelper.GetMapBounds(diagram, ActualWidth, ActualHeight).IsNotaRect();
        }

        void SetClientFrameVisibility(Visibility visibility) {
            clientFramePresenter.Do(x => x.Visibility = visibility);
        }

        bool IsLeftButtonDown(MouseEventArgs e) {
            return e.LeftButton == MouseButtonState.Pressed;
        }

        bool IsLeftButtonUp(MouseEventArgs e) {
            return e.LeftButton == MouseButtonState.Released;
        }

        /// <summary>
        /// Drawing also needs the content brush and the canvas part, so nothing is drawn before a
        /// diagram is attached or the template is applied.
        /// </summary>
        bool AllowDraw() {
            return AllowMouseActions() && contentBrush != null && canvas != null;
        }

        /// <summary>
        /// Handlers on the previous diagram are removed before the field is replaced, so its events
        /// no longer reach this presenter.
        /// </summary>
        internal void UpdateDiagram(DiagramControl newDiagram) {
            diagram.Do(d => DetachFromDiagram());
            diagram = newDiagram;
            diagram.Do(d => AttachToDiagram());
        }

        /// <summary>
        /// Scroll events are subscribed right away only if the diagram is already loaded; otherwise
        /// the Loaded handler does it. The brushes are rebuilt here because each one renders
        /// visuals of a specific diagram.
        /// </summary>
        void AttachToDiagram() {
            if(diagram.IsLoaded)
                SubscribeToScrollChanged(diagram);
            diagram.Loaded += Diagram_Loaded;
            diagram.Unloaded += Diagram_Unloaded;
            diagram.CanvasBoundsChanged += Diagram_CanvasBoundsChanged;
            CreateContentBrush();
            CreateBackgroundControlBrush();
        }

        void DetachFromDiagram() {
            diagram.Loaded -= Diagram_Loaded;
            diagram.Unloaded -= Diagram_Unloaded;
            UnsubscribeToScrollChanged(diagram);
            diagram.CanvasBoundsChanged -= Diagram_CanvasBoundsChanged;
        }

        void Diagram_CanvasBoundsChanged(object sender, DiagramCanvasBoundsChangedEventArgs e) {
            InvalidateVisual();
        }

        void Diagram_Loaded(object sender, RoutedEventArgs e) {
            SubscribeToScrollChanged((DiagramControl)sender);
        }

        /// <summary>
        /// Unsubscribing on unload, and subscribing again on load, keeps one scroll handler while
        /// the diagram is loaded.
        /// </summary>
        void Diagram_Unloaded(object sender, RoutedEventArgs e) {
            UnsubscribeToScrollChanged((DiagramControl)sender);
        }

        void SubscribeToScrollChanged(DiagramControl diagram) {
            diagram.layersHost.Do(x => {
                x.ScrollOwner.Do(y => {
                    y.ScrollChanged += ScrollOwner_ScrollChanged;
                });
            });
        }

        void UnsubscribeToScrollChanged(DiagramControl diagram) {
            diagram.layersHost.Do(x => {
                x.ScrollOwner.Do(y => {
                    y.ScrollChanged -= ScrollOwner_ScrollChanged;
                });
            });
        }

        void ScrollOwner_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            InvalidateVisual();
        }

        /// <summary>
        /// The rectangle has the presenter's size and starts at the negated frame location,
        /// enlarged by 2. When the frame sits at that location, the clip covers the presenter's
        /// area in the frame's own coordinates, so any part of the frame outside the map is cut
        /// off.
        /// </summary>
        RectangleGeometry GetClipGeometry(Rect frameBounds) {
            return new RectangleGeometry(new Rect(frameBounds.Location.InvertPoint(), new Size(ActualWidth, ActualHeight)).InflateRect(2));
        }

        /// <summary>
        /// True only between press and release when the pointer never passed the drag threshold.
        /// </summary>
        bool IsClickOccured() {
            return IsPressed && !DragStarted;
        }
        void CreateContentBrush() {
            contentBrush = new VisualBrush(diagram.RootItem) { ViewboxUnits = BrushMappingMode.Absolute, ViewportUnits = BrushMappingMode.Absolute, Stretch = Stretch.Uniform };
        }

        /// <summary>
        /// The page background control is looked up through the diagram's adorner layer. If none is
        /// found, the brush gets a null visual.
        /// </summary>
        void CreateBackgroundControlBrush() {
            var backgroundControl = AdornerLayerHelper.GetPageBackgroundControl(diagram)?.BackgroundControl;
            backgroundControlBrush = new VisualBrush(backgroundControl) { ViewboxUnits = BrushMappingMode.Absolute, ViewportUnits = BrushMappingMode.Absolute, Stretch = Stretch.Uniform };
        }
    }

    /// <summary>
    /// Visual for the rectangle marking the diagram's visible area on the map. The presenter sets
    /// its position, visibility and clip.
    /// </summary>
    public class PanAndZoomClientFramePresenter : Control<PanAndZoomClientFramePresenter> {

    }

    /// <summary>
    /// Visual for the rectangle reported during a drag. It is collapsed whenever previewFrameBounds
    /// is Empty.
    /// </summary>
    public class PanAndZoomPreviewFramePresenter : Control<PanAndZoomPreviewFramePresenter> {

    }
}
