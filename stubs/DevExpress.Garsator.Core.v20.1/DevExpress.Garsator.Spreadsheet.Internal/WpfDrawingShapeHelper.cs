// Stand-in for the control suite's WPF shape drawing helper (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    /// <summary>
    /// Every method returns a fixed default whatever it is given: null for geometries, brushes, the
    /// pen and the list, 0 for pen width and false for HasArrows.
    /// </summary>
    public static class WpfDrawingShapeHelper {
        public static System.Windows.Media.PathGeometry CalculateShapeLayoutInfo(DevExpress.Office.Drawing.ShapeProperties properties, DevExpress.Office.Drawing.ModelShapeCustomGeometry geometry, System.Windows.Rect bounds) { return default; }
        public static System.Windows.Media.Brush CalculateFillBrush(DevExpress.Office.Drawing.ShapeProperties properties, DevExpress.Office.Drawing.ShapePreset shapeType, DevExpress.Office.Drawing.ShapeStyle style, System.Windows.Rect bounds, float rotationAngle, System.Windows.Media.PathGeometry geometry) { return default; }
        public static System.Windows.Media.Pen CalculateLinePen(DevExpress.Office.Drawing.Outline outline, DevExpress.Office.Drawing.ShapeStyle style, System.Windows.Rect bounds, DevExpress.Office.Drawing.ShapePreset shapeType) { return default; }
        public static System.Windows.Media.Brush CalculateLineBrush(DevExpress.Office.Drawing.Outline outline, DevExpress.Office.Drawing.ShapeStyle style, System.Windows.Rect bounds, DevExpress.Office.Drawing.ShapePreset shapeType) { return default; }
        public static double CalculatePenWidth(DevExpress.Office.Drawing.Outline outline, DevExpress.Office.Drawing.ShapeStyle style) { return default; }
        public static System.Collections.Generic.List<System.Windows.Media.PathGeometry> CalculateShapeLayoutInfoWithOpenGeometries(DevExpress.Office.Drawing.ShapeProperties properties, DevExpress.Office.Drawing.ModelShapeCustomGeometry geometry, System.Windows.Rect bounds) { return default; }
        public static bool HasArrows(DevExpress.Office.Drawing.ShapeProperties properties) { return default; }
    }
}
