// Stand-in for the control suite's shape geometry info (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ShapeGeometryInfo : DevExpress.Office.Drawing.IShapeGeometryInfo {
        public ShapeGeometryInfo(System.Windows.Media.Geometry geometry) {
        }
        public void Draw(System.Windows.Media.DrawingContext context, System.Windows.Media.Pen pen, System.Windows.Media.Brush brush) {
        }
    }
}
