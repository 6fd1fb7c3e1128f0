// Stand-in for the control suite's SVG image conversion extensions (absent framework).
namespace DevExpress.Office.Extensions {
    public static class SvgImageExtensions {
        public static System.Windows.Media.ImageSource ToImageSource(this DevExpress.Utils.Svg.SvgImage image) { return default; }
    }
}
