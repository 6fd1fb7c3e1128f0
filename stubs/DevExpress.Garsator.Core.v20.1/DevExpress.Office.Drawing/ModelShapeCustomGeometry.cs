// Stand-in for the control suite's custom shape geometry (absent framework).
namespace DevExpress.Office.Drawing {
    public class ModelShapeCustomGeometry {
        public DevExpress.Office.DrawingML.AdjustableRect ShapeTextRectangle { get; set; }
    }
}
