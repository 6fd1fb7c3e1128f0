// Stand-in for the control suite's conditional formatting data bar negative value and axis dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingDataBarNegativeValueAndAxisViewModel {
        public IConditionalFormattingDataBarForm ConditionalFormattingDataBarForm { get; set; }
    }
}
