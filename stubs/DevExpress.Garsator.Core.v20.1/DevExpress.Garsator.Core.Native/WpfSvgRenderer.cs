// Stand-in for the control suite's SVG renderer (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public static class WpfSvgRenderer {
        public static System.Windows.Media.ImageSource CreateImageSource(DevExpress.Utils.Svg.SvgImage image, System.Windows.Size size, object palette, object state, bool autoSize, bool useCache) { return default; }
    }
}
