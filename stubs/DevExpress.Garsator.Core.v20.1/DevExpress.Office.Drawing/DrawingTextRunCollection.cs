// Stand-in for the control suite's text run collection (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextRunCollection : System.Collections.Generic.List<IDrawingTextRun> {
    }
}
