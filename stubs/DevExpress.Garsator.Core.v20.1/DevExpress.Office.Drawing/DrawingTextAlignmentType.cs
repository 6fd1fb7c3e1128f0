// Stand-in for the control suite's drawing text alignment (absent framework).
namespace DevExpress.Office.Drawing {
    public enum DrawingTextAlignmentType {
        Center,
        Distributed,
        Justified,
        JustifiedLow,
        Left,
        Right,
        ThaiDistributed
    }
}
