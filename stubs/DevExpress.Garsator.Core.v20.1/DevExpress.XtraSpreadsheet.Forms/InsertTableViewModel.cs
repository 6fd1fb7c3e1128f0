// Stand-in for the control suite's insert table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class InsertTableViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
    }
}
