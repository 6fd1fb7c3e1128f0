// Stand-in for the control suite's color helpers (absent framework).
namespace DevExpress.Utils {
    public static class DXColor {
        public static bool IsTransparentOrEmpty(System.Drawing.Color color) { return default; }
        public static readonly System.Drawing.Color Black;
        public static readonly System.Drawing.Color Empty;
        public static bool IsEmpty(System.Drawing.Color color) { return default; }
    }
}
