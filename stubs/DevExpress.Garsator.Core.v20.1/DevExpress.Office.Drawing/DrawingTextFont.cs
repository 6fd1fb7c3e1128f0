// Stand-in for the control suite's text font (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextFont {
        public string Typeface { get; set; }
    }
}
