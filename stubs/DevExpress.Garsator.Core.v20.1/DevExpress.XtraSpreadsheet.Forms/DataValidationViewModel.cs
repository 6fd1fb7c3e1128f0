// Stand-in for the control suite's data validation dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class DataValidationViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
        public void PrepareDateTimeFormulas() {
        }
        public void SetSelection(bool applyToAllCells) {
        }
    }
}
