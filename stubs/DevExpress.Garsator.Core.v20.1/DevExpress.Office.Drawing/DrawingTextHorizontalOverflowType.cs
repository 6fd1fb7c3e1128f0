// Stand-in for the control suite's horizontal text overflow kind (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingTextHorizontalOverflowType {
        Clip
    }
}
