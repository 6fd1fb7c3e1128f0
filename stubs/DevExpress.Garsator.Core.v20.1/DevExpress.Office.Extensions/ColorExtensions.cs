// Stand-in for the control suite's color conversion extensions (absent framework).
namespace DevExpress.Office.Extensions {
    public static class ColorExtensions {
        public static System.Windows.Media.Color ToWpfColor(this System.Drawing.Color color) { return default; }
    }
}
