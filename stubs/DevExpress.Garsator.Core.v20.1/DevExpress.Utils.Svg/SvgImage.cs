// Stand-in for the control suite's SVG image (absent framework).
namespace DevExpress.Utils.Svg {
    public class SvgImage {
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
