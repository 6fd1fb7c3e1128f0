// Stand-in for the control suite's drawing fill contract (absent framework).
namespace DevExpress.Office.Drawing {
    public interface IDrawingFill {
        void Visit(IDrawingFillVisitor visitor);
        DrawingFillType FillType { get; }
    }
}
