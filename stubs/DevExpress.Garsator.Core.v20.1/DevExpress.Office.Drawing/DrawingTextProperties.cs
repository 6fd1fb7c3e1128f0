// Stand-in for the control suite's shape text body (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextProperties {
        public DrawingTextParagraphCollection Paragraphs { get; set; }
        public DrawingTextBodyProperties BodyProperties { get; set; }
    }
}
