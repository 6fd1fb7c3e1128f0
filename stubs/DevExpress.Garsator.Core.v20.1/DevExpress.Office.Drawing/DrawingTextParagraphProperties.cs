// Stand-in for the control suite's text paragraph properties (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextParagraphProperties {
        public DrawingTextAlignmentType TextAlignment { get; set; }
    }
}
