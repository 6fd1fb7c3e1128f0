// Stand-in for the control suite's drawing fill visitor contract (absent framework).
namespace DevExpress.Office.Drawing {
    public interface IDrawingFillVisitor {
    }
}
