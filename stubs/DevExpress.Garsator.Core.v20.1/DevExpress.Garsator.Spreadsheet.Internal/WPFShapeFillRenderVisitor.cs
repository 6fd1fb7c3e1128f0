// Stand-in for the control suite's WPF shape fill brush builder (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class WPFShapeFillRenderVisitor : DevExpress.Office.Drawing.IDrawingFillVisitor {
        /// <summary>
        /// Both constructors ignore their arguments, so Result stays null until set from outside.
        /// </summary>
        public WPFShapeFillRenderVisitor(System.Windows.Media.Color foreColor, System.Windows.Media.Color backColor, System.Windows.Rect bounds, DevExpress.Office.Drawing.ShapePreset shapeType, float rotationAngle, System.Windows.Media.PathGeometry geometry) {
        }
        public bool GroupShapeBlackAndWhitePrintMode { get; set; }
        public System.Windows.Media.Brush Result { get; set; }
        public WPFShapeFillRenderVisitor(System.Windows.Media.Color foreColor, System.Windows.Media.Color? backColor, System.Windows.Rect bounds, DevExpress.Office.Drawing.ShapePreset shapeType, float rotationAngle) {
        }
    }
}
