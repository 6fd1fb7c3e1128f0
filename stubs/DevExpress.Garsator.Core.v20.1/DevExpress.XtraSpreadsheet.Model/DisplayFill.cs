// Stand-in for the control suite's cell display fill (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public class DisplayFill {
        public DisplayGradientFill GradientFill { get; set; }
        public DisplayPatternFill PatternFill { get; set; }
    }
}
