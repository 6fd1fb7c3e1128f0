// Stand-in for the control suite's conditional formatting rule kind (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ConditionalFormattingType {
        ColorScale,
        DataBar,
        IconSet,
        Formula
    }
}
