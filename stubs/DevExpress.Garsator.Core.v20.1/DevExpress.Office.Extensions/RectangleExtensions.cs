// Stand-in for the control suite's rectangle conversion extensions (absent framework).
namespace DevExpress.Office.Extensions {
    public static class RectangleExtensions {
        public static System.Drawing.Rectangle ToRectangle(this System.Windows.Rect rect) { return default; }
        public static System.Windows.Rect ToRect(this System.Drawing.Rectangle rectangle) { return default; }
    }
}
