// Stand-in for the control suite's vertical text overflow kind (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingTextVerticalOverflowType {
        Overflow
    }
}
