// Stand-in for the control suite's arrowed shape geometry info (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ShapeGeometryWithArrowsInfo : DevExpress.Office.Drawing.IShapeGeometryInfo {
        public ShapeGeometryWithArrowsInfo(System.Windows.Media.PathGeometry geometry, System.Windows.Media.PathGeometry arrowsGeometry, System.Windows.Media.PathGeometry boundingGeometry) {
        }
        public void Draw(System.Windows.Media.DrawingContext context, System.Windows.Media.Pen pen, System.Windows.Media.Brush brush) {
        }
    }
}
