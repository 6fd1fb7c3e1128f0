// Stand-in for the control suite's arrow geometry creator (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class WpfHeadTailArrowGeometryCreator {
        public System.Windows.Media.Geometry BoundingGeometry { get; set; }
        public System.Windows.Media.PathGeometry CreateArrowGeometry(System.Windows.Media.PathGeometry geometry, DevExpress.Office.Drawing.ShapeProperties properties, DevExpress.Office.Drawing.ShapeStyle style, System.Windows.Rect bounds) { return default; }
    }
}
