// Stand-in for the control suite's text paragraph (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextParagraph {
        public DrawingTextRunCollection Runs { get; set; }
        public DrawingTextCharacterProperties EndRunProperties { get; set; }
        public DrawingTextParagraphProperties ParagraphProperties { get; set; }
    }
}
