// Stand-in for the control suite's conditional formatting data bar negative value and axis dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingDataBarNegativeValueAndAxisViewModel {
        public IConditionalFormattingDataBarForm ConditionalFormattingDataBarForm { get; set; }
        public bool IsNegativeFillColorHasDifferentFromPositive { get; set; }
        public System.Drawing.Color NegativeValueFillColor { get; set; }
        public bool IsNegativeBorderColorHasDifferentFromPositive { get; set; }
        public System.Drawing.Color NegativeValueBorderColor { get; set; }
        public bool IsAutomaticAxisPosition { get; set; }
        public bool IsCellMidpointAxisPosition { get; set; }
        public bool IsNoneAxisPosition { get; set; }
        public System.Drawing.Color AxisColor { get; set; }
    }
}
