// Stand-in for the control suite's chart select data dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class ChartSelectDataViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
    }
}
