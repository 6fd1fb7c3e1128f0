// Stand-in for the control suite's group shape (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class GroupShape {
        public DrawingObject DrawingObject { get; set; }
        public DevExpress.Office.Drawing.ShapeProperties GroupShapeProperties { get; set; }
        public float GetRotationAngleInDegrees() { return default; }
    }
}
