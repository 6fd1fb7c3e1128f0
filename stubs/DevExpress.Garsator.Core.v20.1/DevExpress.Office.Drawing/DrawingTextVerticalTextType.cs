// Stand-in for the control suite's drawing vertical text type (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingTextVerticalTextType {
        EastAsianVertical,
        Horizontal,
        MongolianVertical,
        Vertical,
        Vertical270,
        WordArtVertical,
        WordArtVerticalRightToLeft
    }
}
