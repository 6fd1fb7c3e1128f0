// Stand-in for the control suite's conditional formatting view model base (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ConditionalFormattingViewModelBase : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public System.Collections.IEnumerable Styles { get; set; }
    }
}
