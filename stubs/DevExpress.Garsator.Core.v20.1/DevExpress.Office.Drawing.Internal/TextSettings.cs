// Stand-in for the control suite's text rendering settings (absent framework).
namespace DevExpress.Office.Drawing.Internal {
    public class TextSettings {
        public System.Windows.Media.FontFamily FontFamily { get; set; }
        public double FontSize { get; set; }
        public System.Windows.FontStyle FontStyle { get; set; }
        public System.Windows.FontWeight FontWeight { get; set; }
        public System.Windows.Media.Color Foreground { get; set; }
    }
}
