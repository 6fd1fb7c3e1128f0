// Stand-in for the control suite's drawing fill kind (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingFillType {
        Solid
    }
}
