// Stand-in for the control suite's text paragraph collection (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextParagraphCollection : System.Collections.Generic.List<DrawingTextParagraph> {
    }
}
