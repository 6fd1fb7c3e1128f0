// Stand-in for the control suite's adjustable text rectangle (absent framework).
namespace DevExpress.Office.DrawingML {
    public class AdjustableRect {
    }
}
