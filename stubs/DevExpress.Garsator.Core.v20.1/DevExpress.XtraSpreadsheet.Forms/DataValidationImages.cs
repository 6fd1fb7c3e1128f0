// Stand-in for the control suite's data validation message icons (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public static class DataValidationImages {
        public static DevExpress.Utils.Svg.SvgImage GetSvgErrorImage() { return default; }
        public static DevExpress.Utils.Svg.SvgImage GetSvgWarningImage() { return default; }
        public static DevExpress.Utils.Svg.SvgImage GetSvgInfoImage() { return default; }
    }
}
