// Stand-in for the control suite's drawing shape style (absent framework).
namespace DevExpress.Office.Drawing {
    public class ShapeStyle {
    }
}
