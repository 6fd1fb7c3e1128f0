// Stand-in for the diagram core's math helper (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Diagram.Core;
namespace DevExpress.Garsator {
    /// <summary>
    /// Every member ignores its arguments and returns a default: zero points, zero-sized sizes and
    /// rects, angle 0, and false from IsDragGesture and IsNotaRect.
    /// </summary>
    public static class MathHelper {
        public static Point GetPointPosition(Point from, double ratio, Point to) { return default; }
        public static Point ScalePoint(this Point point, double scale) { return default; }
        public static bool IsDragGesture(Point position, Point startPosition, double minDragDistance) { return default; }
        public static Point OffsetPoint(this Point point, Point offset) { return default; }
        public static Point InvertPoint(this Point point) { return default; }
        public static Point OffsetX(this Point point, double offset) { return default; }
        public static Size CoerceNaNSize(this Size size, Size actualSize) { return default; }
        public static Size CoerceMinSize(this Size size, Size minSize) { return default; }
        public static bool IsNotaRect(this Rect rect) { return default; }
        public static Point GetCenter(this Rect rect) { return default; }
        public static Rect InflateRect(this Rect rect, double value) { return default; }
        public static Rect InflateRect(this Rect rect, ThicknessInfo thickness) { return default; }
        public static Rect OffsetRect(this Rect rect, Point offset) { return default; }
        public static Point GetPanZoomStartupLocation(Rect panelBounds, Size floatSize, double bottomRightOffset) { return default; }
        public static double GetAngle(Point point1, Point point2) { return default; }
    }
}
