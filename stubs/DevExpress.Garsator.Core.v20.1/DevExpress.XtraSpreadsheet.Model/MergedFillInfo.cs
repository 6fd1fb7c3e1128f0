// Stand-in for the control suite's merged fill info (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class MergedFillInfo {
        public ModelFillType? FillType { get; set; }
        public MergedPatternFill PatternFill { get; set; }
        public MergedGradientFill GradientFill { get; set; }
    }
}
