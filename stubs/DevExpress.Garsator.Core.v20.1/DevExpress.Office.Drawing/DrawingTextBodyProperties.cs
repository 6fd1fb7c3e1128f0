// Stand-in for the control suite's shape text body properties (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextBodyProperties {
        public DrawingTextInset Inset { get; set; }
        public DrawingTextVerticalTextType VerticalText { get; set; }
        public DrawingTextWrappingType TextWrapping { get; set; }
        public DrawingTextVerticalOverflowType VerticalOverflow { get; set; }
        public DrawingTextHorizontalOverflowType HorizontalOverflow { get; set; }
        public DrawingTextAnchoringType Anchor { get; set; }
    }
}
