// Stand-in for the control suite's drawing shape base (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    /// <summary>
    /// Rotation is always 0 degrees and the calculated geometry is always null in this stub,
    /// whatever the shape's properties.
    /// </summary>
    public abstract class ModelShapeBase {
        public DrawingObject DrawingObject { get; set; }
        public DevExpress.Office.Drawing.ShapeProperties ShapeProperties { get; set; }
        public DevExpress.Office.Drawing.ShapeStyle ShapeStyle { get; set; }
        public bool HasTextProperties { get; set; }
        public float GetRotationAngleInDegrees() { return default; }
        public DevExpress.Office.Drawing.ModelShapeCustomGeometry GetCalculatedGeometry() { return default; }
    }
}
