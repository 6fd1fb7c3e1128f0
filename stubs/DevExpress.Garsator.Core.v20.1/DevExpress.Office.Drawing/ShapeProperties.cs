// Stand-in for the control suite's drawing shape properties (absent framework).
namespace DevExpress.Office.Drawing {
    public class ShapeProperties {
        public ShapePreset ShapeType { get; set; }
        public Outline Outline { get; set; }
        public Transform2D Transform2D { get; set; }
        public bool BlackAndWhitePrintMode { get; set; }
        public bool IsConnectionShape() { return default; }
    }
}
