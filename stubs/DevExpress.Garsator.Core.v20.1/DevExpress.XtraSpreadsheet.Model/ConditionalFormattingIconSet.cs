// Stand-in for the control suite's conditional formatting icon set images (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class ConditionalFormattingIconSet {
        public static DevExpress.Utils.Svg.SvgImage GetImage(IconSetType iconSet, int iconIndex) { return default; }
    }
}
