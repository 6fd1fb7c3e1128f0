// Stand-in for the control suite's picture drawing object (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    /// <summary>
    /// Rotation is always 0 degrees, the calculated geometry null and RenderAsShape false in this
    /// stub, whatever the picture's image or properties.
    /// </summary>
    public class Picture {
        public DrawingObject DrawingObject { get; set; }
        public DevExpress.Office.Drawing.OfficeImage Image { get; set; }
        public DevExpress.Office.Drawing.ShapeProperties ShapeProperties { get; set; }
        public DevExpress.Office.Drawing.ShapeStyle ShapeStyle { get; set; }
        public DevExpress.Office.Drawing.IDrawingFill PictureFill { get; set; }
        public float GetRotationAngleInDegrees() { return default; }
        public DevExpress.Office.Drawing.ModelShapeCustomGeometry GetCalculatedGeometry() { return default; }
        public bool RenderAsShape() { return default; }
    }
}
