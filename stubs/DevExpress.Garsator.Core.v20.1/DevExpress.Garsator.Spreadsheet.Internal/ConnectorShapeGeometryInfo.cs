// Stand-in for the control suite's connector shape geometry info (absent framework).
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ConnectorShapeGeometryInfo : DevExpress.Office.Drawing.IShapeGeometryInfo {
        public ConnectorShapeGeometryInfo(System.Windows.Media.PathGeometry arrowsGeometry, System.Windows.Media.Geometry boundingGeometry) {
        }
        public void Draw(System.Windows.Media.DrawingContext context, System.Windows.Media.Pen pen, System.Windows.Media.Brush brush) {
        }
    }
}
