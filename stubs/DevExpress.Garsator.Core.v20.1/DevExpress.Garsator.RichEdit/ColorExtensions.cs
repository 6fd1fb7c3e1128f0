// Stand-in for the control suite's color conversion helpers (absent framework).
namespace DevExpress.Garsator.RichEdit {
    public static class ColorExtensions {
        public static System.Drawing.Color ToDrawingColor(this System.Windows.Media.Color color) {
            return default;
        }
        public static System.Windows.Media.Color ToMediaColor(this System.Drawing.Color color) {
            return default;
        }
    }
}
