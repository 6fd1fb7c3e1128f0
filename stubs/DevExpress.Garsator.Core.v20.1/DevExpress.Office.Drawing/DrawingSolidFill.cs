// Stand-in for the control suite's solid drawing fill (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingSolidFill : IDrawingFill {
        public DrawingColor Color { get; set; }
        public DrawingFillType FillType { get { return DrawingFillType.Solid; } }
        public void Visit(IDrawingFillVisitor visitor) { }
    }
}
