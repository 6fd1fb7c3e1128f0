// Stand-in for the control suite's move pivot table dialog view model (absent framework).
namespace DevExpress.XtraSpreadsheet.Forms {
    public class MovePivotTableViewModel : IReferenceEditViewModel {
        public DevExpress.XtraSpreadsheet.ISpreadsheetControl Control { get; set; }
    }
}
