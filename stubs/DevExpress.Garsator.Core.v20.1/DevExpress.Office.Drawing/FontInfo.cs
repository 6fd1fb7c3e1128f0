// Stand-in for the control suite's font info (absent framework).
namespace DevExpress.Office.Drawing {
    public class FontInfo {
        public System.Drawing.Font Font { get; set; }
    }
}
