// Stand-in for the control suite's WPF font cache manager (absent framework).
namespace DevExpress.Office.Drawing {
    public class WpfFontCacheManager : FontCacheManager {
        public WpfFontCacheManager(DevExpress.Office.Layout.DocumentLayoutUnitConverter unitConverter, bool allowCjkCorrection, bool useSystemFontQuality) {
        }
    }
}
