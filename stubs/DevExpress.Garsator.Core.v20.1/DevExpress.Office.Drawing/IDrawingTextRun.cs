// Stand-in for the control suite's text run contract (absent framework).
namespace DevExpress.Office.Drawing {
    public interface IDrawingTextRun {
        string Text { get; }
        DrawingTextCharacterProperties RunProperties { get; }
    }
}
