/*
 * Draws a header's background and up to four border lines directly in OnRender, using settings
 * copied from an owning HeaderControl. SetOwner subscribes to the owner's
 * DependencyPropertyChanged. When the background, brush, thickness, vertical border size or a
 * Show*Border flag changes, the cached fields are refreshed and the pens rebuilt. The pen is null
 * for each hidden side and OnRender skips null pens, so visibility is decided when pens are built
 * rather than while drawing.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Scheduling.Panels;
namespace DevExpress.Garsator.Scheduling.Visual {
    public class HeaderBorder : FrameworkElement {
        HeaderControl owner;
        Brush background;
        Thickness borderThickness;
        Brush borderBrush;
        bool showLeftBorder;
        bool showTopBorder;
        bool showRightBorder;
        bool showBottomBorder;
        double leftBorderThickness;
        double rightBorderThickness;
        double topBorderThickness;
        double bottomBorderThickness;
        GridLength verticalBorderSize;
        Pen leftPen;
        Pen rightPen;
        Pen topPen;
        Pen bottomPen;
        /// <summary>
        /// Unsubscribes from the previous owner before switching, so an old owner's changes no
        /// longer reach this element. The settings and show flags are copied before UpdatePens
        /// because pens are built from those cached values. Passing null only detaches and leaves
        /// the last cached settings in place.
        /// </summary>
        internal void SetOwner(HeaderControl owner) {
            if (this.owner != null)
                this.owner.DependencyPropertyChanged -= OnOwnerDependencyPropertyChanged;
            this.owner = owner;
            if (owner != null) {
                owner.DependencyPropertyChanged += OnOwnerDependencyPropertyChanged;
                IItemData itemData = ItemData.GetItemData(owner);
                UpdateBorderSettingsChanged();
                UpdateShowBorders();
                UpdatePens();
            }
        }
        protected override void OnRender(DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            if (background != null)
                drawingContext.DrawRectangle(background, null, new Rect(new Point(), RenderSize));
            if (leftPen != null) {
                // Lines are placed half a thickness in from the edge so the whole stroke stays
                // inside the element's bounds. Vertical lines run up from the bottom by the length
                // GetVerticalBorderSize returns, so they may cover only the lower part of the
                // header.
                double x = leftBorderThickness / 2;
                double yStart = RenderSize.Height - GetVerticalBorderSize(RenderSize);
                drawingContext.DrawLine(leftPen, new Point(x, yStart), new Point(x, RenderSize.Height));
            }
            if (rightPen != null) {
                double x = RenderSize.Width - rightBorderThickness / 2;
                double yStart = RenderSize.Height - GetVerticalBorderSize(RenderSize);
                drawingContext.DrawLine(rightPen, new Point(x, yStart), new Point(x, RenderSize.Height));
            }
            if (topPen != null) {
                double y = topBorderThickness / 2;
                drawingContext.DrawLine(topPen, new Point(0, y), new Point(RenderSize.Width, y));
            }
            if (bottomPen != null) {
                double y = RenderSize.Height - bottomBorderThickness / 2;
                drawingContext.DrawLine(bottomPen, new Point(0, y), new Point(RenderSize.Width, y));
            }
        }
        /// <summary>
        /// Converts the GridLength to a line length. Auto means the full height, an absolute value
        /// is used as is, and a star value is a fraction of the height: 0.5* on a header 40 high
        /// gives 20, so the line starts at y = 20. An absolute value above the height gives a
        /// negative start point.
        /// </summary>
        double GetVerticalBorderSize(Size renderSize) {
            if (verticalBorderSize.IsAuto)
                return renderSize.Height;
            if (verticalBorderSize.IsAbsolute)
                return verticalBorderSize.Value;
            if (verticalBorderSize.IsStar)
                return renderSize.Height * verticalBorderSize.Value;
            Debug.Assert(false);
            return 0;
        }
        void OnOwnerDependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Only these eight owner properties matter, and any other change is ignored. Each
            // group refreshes its cached values first and rebuilds the pens after, in that order.
            if (e.Property == Control.BackgroundProperty ||
                e.Property == Control.BorderBrushProperty ||
                e.Property == Control.BorderThicknessProperty ||
                e.Property == HeaderControl.VerticalBorderSizeProperty) {
                UpdateBorderSettingsChanged();
                UpdatePens();
                return;
            }
            if (e.Property == HeaderControl.ShowLeftBorderProperty ||
                e.Property == HeaderControl.ShowRightBorderProperty ||
                e.Property == HeaderControl.ShowTopBorderProperty ||
                e.Property == HeaderControl.ShowBottomBorderProperty) {
                UpdateShowBorders();
                UpdatePens();
                return;
            }
        }
        void UpdateBorderSettingsChanged() {
            if (owner == null)
                return;
            background = owner.Background;
            borderBrush = owner.BorderBrush;
            borderThickness = owner.BorderThickness;
            verticalBorderSize = owner.VerticalBorderSize;
            InvalidateVisual();
        }
        void UpdateShowBorders() {
            if (owner == null)
                return;
            this.showTopBorder = owner.ShowTopBorder;
            this.showLeftBorder = owner.ShowLeftBorder;
            this.showRightBorder = owner.ShowRightBorder;
            this.showBottomBorder = owner.ShowBottomBorder;
        }
        void UpdatePens() {
            // Without a brush no border is drawn, whatever the show flags say.
            if (borderBrush == null) {
                leftPen = null;
                rightPen = null;
                topPen = null;
                bottomPen = null;
                return;
            }
            // Thicknesses are scaled by the DPI correction factor, and OnRender uses these scaled
            // values for its half-thickness offsets too.
            leftBorderThickness = borderThickness.Left * ScreenHelper.DpiThicknessCorrection;
            rightBorderThickness = borderThickness.Right * ScreenHelper.DpiThicknessCorrection;
            topBorderThickness = borderThickness.Top * ScreenHelper.DpiThicknessCorrection;
            bottomBorderThickness = borderThickness.Bottom * ScreenHelper.DpiThicknessCorrection;
            leftPen = (showLeftBorder) ? new Pen(borderBrush, leftBorderThickness) : null;
            rightPen = (showRightBorder) ? new Pen(borderBrush, rightBorderThickness) : null;
            topPen = (showTopBorder) ? new Pen(borderBrush, topBorderThickness) : null;
            bottomPen = (showBottomBorder) ? new Pen(borderBrush, bottomBorderThickness) : null;
            InvalidateVisual();
        }
    }
}
