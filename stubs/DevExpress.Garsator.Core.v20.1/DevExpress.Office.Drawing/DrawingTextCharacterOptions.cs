// Stand-in for the control suite's text run option flags (absent framework).
namespace DevExpress.Office.Drawing {
    public class DrawingTextCharacterOptions {
        public bool HasFontSize { get; set; }
    }
}
