// Stand-in for the control suite's drawing text anchoring (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingTextAnchoringType {
        Bottom,
        Middle,
        MiddleCenter
    }
}
