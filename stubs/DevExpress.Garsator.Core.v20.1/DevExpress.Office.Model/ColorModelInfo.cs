// Stand-in for the office engine's color model info (absent framework).
namespace DevExpress.Office.Model {
    public class ColorModelInfo {
        public static int GetColorIndex(ColorModelInfoCache cache, System.Drawing.Color color) {
            return default;
        }
        public static int GetDefaultBackgroundColorIndex(ColorModelInfoCache cache) { return default; }
        public System.Drawing.Color ToRgb(Palette palette, ThemeColors colors) { return default; }
    }
}
