// Stand-in for the control suite's text wrapping kind (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingTextWrappingType {
        Square
    }
}
