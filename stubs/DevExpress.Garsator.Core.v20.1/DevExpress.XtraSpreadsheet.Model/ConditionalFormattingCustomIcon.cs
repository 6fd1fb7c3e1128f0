// Stand-in for the control suite's conditional formatting custom icon (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class ConditionalFormattingCustomIcon {
        public IconSetType IconSet { get; set; }
        public int IconIndex { get; set; }
    }
}
