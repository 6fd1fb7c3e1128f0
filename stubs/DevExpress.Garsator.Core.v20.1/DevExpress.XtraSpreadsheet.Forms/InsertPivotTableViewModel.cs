// Stand-in for the control suite's insert pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class InsertPivotTableViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
    }
}
